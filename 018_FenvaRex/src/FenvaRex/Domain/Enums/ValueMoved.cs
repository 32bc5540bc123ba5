namespace FenvaRex.Domain.Enums;

public enum ValueMoved
{
}
