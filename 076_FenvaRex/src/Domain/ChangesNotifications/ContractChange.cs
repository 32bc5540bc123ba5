/*
 * Mutable change payload that names a contract by id and carries its NIGO flag.
 */
namespace FenvaRex.Domain.ChangesNotifications
{
    public class ContractChange
    {
        public int ContractId { get; set; }
        public bool IsNIGO { get; set; }
    }
}
