namespace FenvaRex.Domain.Models.WebLinks.Interfaces;

/// <summary>A web page the app opens: its title and address.</summary>
public interface IWebLink
{
    string Title { get; }
    string Url { get; }
}
