/*
 * Read-only title and URL pair describing a link.
 */
namespace FenvaRex.Domain.Models.WebLinks.Interfaces;

public interface IWebLink
{
    string Title { get; }
    string Url { get; }
}
