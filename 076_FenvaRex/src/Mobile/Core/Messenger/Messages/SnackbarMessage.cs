/*
 * Messenger message that either shows one snackbar or hides snackbars; the constructor is private,
 * so it is built only through the three factories. Show is true only for ShowSnackbar, which
 * demands a payload; the hide variants carry keys or an id and no payload.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

public class SnackbarMessage : MvxMessage
{
    private SnackbarMessage(object sender, bool show, ISnackbarPayload payload, IReadOnlyCollection<string> keys, Guid? id)
        : base(sender)
    {
        Show = show;
        Payload = payload;
        // Keys is never null, so receivers can enumerate it without a check; hide-by-id gets an
        // empty array.
        Keys = keys ?? Array.Empty<string>();
        Id = id;
    }

    public bool Show { get; }

    public ISnackbarPayload Payload { get; }

    public IReadOnlyCollection<string> Keys { get; }

    public Guid? Id { get; }

    public static SnackbarMessage ShowSnackbar(object sender, ISnackbarPayload payload) =>
        new(sender, true, payload ?? throw new ArgumentNullException(nameof(payload)), null, null);

    public static SnackbarMessage HideSnackbars(object sender, params string[] keys) => new(sender, false, null, keys, null);

    public static SnackbarMessage HideSnackbar(object sender, Guid id) => new(sender, false, null, null, id);
}
