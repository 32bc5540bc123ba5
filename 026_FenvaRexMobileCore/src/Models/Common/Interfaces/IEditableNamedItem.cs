/*
 * Redeclares Name with a setter, hiding INamedItem's Name so it can be edited.
 */
namespace FenvaRex.Mobile.Core.Models.Common.Interfaces
{
    public interface IEditableNamedItem: INamedItem
    {
        new string Name { get; set; }
    }
}
