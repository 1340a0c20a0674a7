/*
 * Contract for types that expose a replaceable DatabaseConfig for their connection.
 */
namespace Rfid.Database
{
    public interface IDatabaseConnect
    {
        DatabaseConfig ConnectionConfig { get; set; }
    }
}
