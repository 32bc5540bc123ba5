/*
 * Read-only display object for one test account, which the selector view model builds from a DTO
 * and sorts by environment and username.
 */
using FenvaRex.Mobile.Core.Config;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.DevTools.PresentationObjects;

public class TestAccountCredentialsPO : POBase
{
    public TestAccountCredentialsPO(string username, string password, string description, EnvironmentConfig.EnvironmentType environment)
    {
        Username = username;
        Password = password;
        // Interpolation renders the environment as its enum member name, so username "a", password
        // "b" and member X give "a/b (X)".
        Title = $"{username}/{password} ({environment})";
        Description = description;
        Environment = environment;
    }

    public string Username { get; }
    public string Password { get; }
    public string Title { get; }
    public string Description { get; }
    public EnvironmentConfig.EnvironmentType Environment { get; }
}
