/*
 * Exposes the address that a web view presentation object loads.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Interfaces;

public interface IWebViewPO
{
    string Url { get; }
}
