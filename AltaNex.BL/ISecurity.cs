/*
 * Contract for a network reachability check and for fetching the latest release string.
 */
using AltaNex.BE;
using AltaNex.DAL;

namespace AltaNex.BL
{
    public interface ISecurity
    {

        bool checkinternetconnectivity();

        string GetLastRelease();

    }
}
