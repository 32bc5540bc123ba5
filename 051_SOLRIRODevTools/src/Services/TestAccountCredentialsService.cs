/*
 * Reads the list of test accounts from a JSON file through the file helper, but only while
 * developer options are visible. Any failure while reading or wrapping the list yields an empty
 * list, so a missing or malformed file simply means no accounts.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.DevTools.Configuration;
using SOLRIRO.DevTools.Models;
using SOLRIRO.Shared.Abstractions.Dev;

namespace SOLRIRO.DevTools.Services;

public class TestAccountCredentialsService(IDevOptionsService devOptionsService, IFileHelper fileHelper)
{
    private const string AccountsFileName = ".test_accounts_credentials.json";
    private const string DevToolsProjectPrefix = "SOLRIRO.DevTools";

    private readonly IDevOptionsService _devOptionsService = devOptionsService;
    private readonly IFileHelper _fileHelper = fileHelper;

    public IReadOnlyList<TestAccountCredentialsDTO> GetAccounts()
    {
        // Hidden developer options return early, before any file access.
        if (!_devOptionsService.DevOptionsVisible)
        {
            return [];
        }

        try
        {
            var accounts = ReadAccountsFile();
            // A null result from deserialization makes AsReadOnly throw, and the catch below turns
            // that into an empty list.
            return accounts.AsReadOnly();
        }
        catch (Exception)
        {
            return [];
        }
    }

    private IList<TestAccountCredentialsDTO> ReadAccountsFile()
    {
        try
        {
            // The file name, the project prefix and the assembly together tell the helper where
            // the file is.
            return _fileHelper.DeserializeJsonFile<IList<TestAccountCredentialsDTO>>(AccountsFileName, DevToolsProjectPrefix, DevToolsModuleAssemblies.ProjectAssembly);
        }
        catch (Exception)
        {
            return [];
        }
    }

}
