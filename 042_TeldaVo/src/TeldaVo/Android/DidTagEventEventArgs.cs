/*
 * Carries one tagged analytics event to managed handlers: its name, its attribute map and its
 * customer value. All three are set in the constructor and exposed read-only, and the customer
 * value is offered both as a long and as a nullable double.
 */
using System;
using System.Collections.Generic;

namespace TeldaVo.Android;

public class DidTagEventEventArgs : EventArgs
{
    private string eventName;
    private IDictionary<string, string> attributes;
    private long customerValueLong;

    /// <summary>
    /// The long converts to double implicitly, so this never returns null: 0 gives 0.0 and 250
    /// gives 250.0, while magnitudes beyond 2^53 are rounded to the nearest double.
    /// </summary>
    public double? CustomerValue
    {
        // In your <app_name>.Android.DidTagEventHandler.java you came so far as
        // to add in a long but C#'s EventArgs doesn't mix well with longs. There
        // are 2 simple solutions here:
        // 1: make "customerValue" a C# double nullable by checking if the long
        // being passed through is greater than zero and being filling in the
        // customerValue with the double (cast) of that, or leave it null if not.
        // 2: I didn't go with #1 because that could result in a few instances
        // of numbers wherein the customerValue itself is actually "0", but not
        // nullish because "String.valueOf(long)" is not nullable...instead
        // each time this would be read in xam. So, I decided to just make this
        // custom class and make the customerValue used a double nullable so that
        // the customer can do their own checks and not have to deal in setting up
        // this translator, as the #1 solution would require.
        get
        {
            return customerValueLong;
        }
    }

    public DidTagEventEventArgs(string eventName, IDictionary<string, string> attributes,
        long customerValueLong)
    {
        this.eventName = eventName;
        // The dictionary reference is kept as passed, not copied, and none of the arguments are
        // checked for null.
        this.attributes = attributes;
        this.customerValueLong = customerValueLong;
    }

    public string EventName
    {
        get { return eventName; }
    }

    public IDictionary<string, string> Attributes
    {
        get { return attributes; }
    }

    public long CustomerValueLong
    {
        get { return customerValueLong; }
    }
}
