/*
 * Turns Reuters-style markup into display HTML. It drops story references together with their
 * text, strips every other Origin tag while keeping its text, and turns long dot rules and
 * newlines into <br>.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace SOLRIRO.News.Application.Helpers;

public static class ReutersHtmlFormatter
{
    /// <summary>
    /// Matches runs of 30 to 90 dots; a run of 100 yields one break plus 10 leftover dots.
    /// </summary>
    public const string SectionSeparatorRegex = @"\.{30,90}";
    public const string NewLine = "\n";
    
    public const string StoryRefRegex = @"<Origin Href=""StoryRef"">.{35}</Origin>";
    public const string LinkRefRegex = @"<Origin Href=""Link"">.{0,256}</Origin>";
    public const string OriginOpenTag = @"<Origin Href="".*?"">";
    public const string OriginCloseTag = "</Origin>";
    
    public static string Format(string html)
    {
        // Order matters: StoryRef spans are removed first, before the tag patterns would strip
        // their tags and leave their 35 characters behind. Regex.Replace throws on null, so html
        // must not be null.
        return html
            .Remove(StoryRefRegex)
            .Remove(OriginOpenTag)
            .Remove(OriginCloseTag)
            .ReplaceSeparators()
            .Replace(NewLine, "<br>");
    }

    private static string Remove(this string html, string regex)
    {
        return Regex.Replace(html, regex, string.Empty);
    }

    private static string ReplaceSeparators(this string html)
    {
        var rgxDots = new Regex(SectionSeparatorRegex);

        MatchEvaluator me = delegate(Match match)
        {
            var sb = new StringBuilder();
            sb.Append("<br>");
            return sb.ToString();
        };

        return rgxDots.Replace(html, me);
    }
}
