/*
 * Declares a class that takes the shared backdoor base and the mocks interface, adding no members
 * of its own.
 */
using FenvaRex.Mobile.UITests.Backdoors.Common;
using FenvaRex.Mobile.UITests.Backdoors.Common.Interfaces;

namespace FenvaRex.Mobile.UITests.Backdoors.iOS
{
    public class MocksBackdoors : BackdoorsBase, IMocksBackdoors
    {
        /// <summary>
        /// Does nothing beyond implicitly calling the parameterless base constructor.
        /// </summary>
        public MocksBackdoors()
        {
        }
	}
}
