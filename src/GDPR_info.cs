/*
 * Tracks whether the current region appears in a region list, compared without regard to case. All
 * three fields are static, so every instance shares one list, region and flag. Both setters
 * recompute the flag, so the list and the region can be set in either order.
 */
using System;
using System.Collections.Generic;

namespace RemoteplayUI
{
    public class GDPR_info
    {
        private static List<string> _list;
        private static Boolean _isTargetNowRegion;
        private static string _now_region;

        public GDPR_info()
        {
        }

        public List<string> GDPRList{
            set{
                _list = new List<string>(value);
                _isTargetNowRegion = isTargetRegion();
            }
            get{
                return _list;
            }
        }

        private bool isTargetRegion()
        {
            if (_list == null)
            {
                return false;
            }

            foreach (string region in _list)
            {
                // A null entry or a null current region never matches, and a null or empty list
                // gives false.
                if(region != null && _now_region != null && _now_region.Equals(region, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void setNowRegion(string region)
        {
            _now_region = region;
            _isTargetNowRegion = isTargetRegion();
        }

        public Boolean isTargetNowRegion()
        {
            return _isTargetNowRegion;
        }
    }
}
