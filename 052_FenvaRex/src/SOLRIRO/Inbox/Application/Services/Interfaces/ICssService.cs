/*
 * Turns a background and a foreground value into a CSS string for the body colour.
 */
namespace SOLRIRO.Inbox.Application.Services.Interfaces
{
    public interface ICssService
    {
        string SetBodyColor(string background, string foreground);
    }
}
