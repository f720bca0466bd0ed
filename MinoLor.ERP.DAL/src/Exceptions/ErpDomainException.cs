/*
 * Domain exception for the ERP data layer; Code can only be set inside the class and stays empty
 * through all three constructors.
 */
namespace MinoLor.ERP.DAL.Exceptions;

public class ErpDomainException : Exception
{
    public string Code { get; private set; } = string.Empty;

    public ErpDomainException()
    {
    }

    public ErpDomainException(string message) : base(message)
    {
    }

    public ErpDomainException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
