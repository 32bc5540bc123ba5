/*
 * A disposable contract that runs keyed actions with throttling and builds standard keys.
 */
using System;

namespace FenvaRex.Mobile.Core.Actions.Common.Interfaces
{
    public interface IThrottlingAction : IDisposable
    {
        void Throttle(string key, Action action);

        string GenerateStandardKey(object sender, string name);
    }
}
