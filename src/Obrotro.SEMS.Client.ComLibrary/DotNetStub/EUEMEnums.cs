/*
 * Defines the reconnect kinds passed to RecordAutoreconnects, with explicit numbers.
 */
namespace Obrotro.Euem.Sems.ComLibrary
{
    public enum EUEMVDReconnectType
    {
        ReconnectByCgp = 1,
        ReconnectByToken = 2,

    }
}
