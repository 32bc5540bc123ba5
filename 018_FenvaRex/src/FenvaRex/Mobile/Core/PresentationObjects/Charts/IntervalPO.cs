/*
 * Wraps one chart time frame together with its description. The description is read once through
 * GetDescription in the constructor and cached, so later reads return the stored string.
 */
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Common.Extensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Charts
{
  public class IntervalPO : POBase
  {
    private readonly TimeFrame _timeFrame;
    private readonly string _timeFrameDescription;

    public IntervalPO(TimeFrame timeFrame)
    {
      _timeFrame = timeFrame;
      _timeFrameDescription = _timeFrame.GetDescription();
    }

    public TimeFrame TimeFrame => _timeFrame;
    public string TimeFrameDescription => _timeFrameDescription;
  }
}
