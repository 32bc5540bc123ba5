/*
 * Shape of one entry in the JSON accounts file: the credentials, a description and the environment
 * they belong to.
 */
using FenvaRex.Mobile.Core.Config;

namespace SOLRIRO.DevTools.Models;

public class TestAccountCredentialsDTO
{
    public string Username { get; set; }
    public string Password { get; set; }
    public string Description { get; set; }
    public EnvironmentConfig.EnvironmentType Environment { get; set; }
}
