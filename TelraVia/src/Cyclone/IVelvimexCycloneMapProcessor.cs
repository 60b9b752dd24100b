/*
 * Abstract base whose implementations process the map with the given ID.
 */
using TelraVia.Base;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexCycloneMapProcessor : IVelvimexBase
    {
        public abstract void ProcessMap(int mapID);
    }
}
