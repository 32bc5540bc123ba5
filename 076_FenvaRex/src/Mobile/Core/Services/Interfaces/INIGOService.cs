/*
 * Declares a NIGO service: a status check, a document verification URL fetched asynchronously, two
 * conditional message displays, Subscribe and Unsubscribe, and a ContractChanged event.
 */
using FenvaRex.Domain.ChangesNotifications;
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces;

public interface INIGOService
{
    event EventHandler<ContractChange> ContractChanged;

    bool CheckIsNIGO();
    Task<string> GetDocumentVerificationUrl();
    ValueTask ShowLoginNIGOMessageIfNeeded();
    ValueTask ShowNIGOMessageIfNeeded();
    void Subscribe();
    void Unsubscribe();
}
