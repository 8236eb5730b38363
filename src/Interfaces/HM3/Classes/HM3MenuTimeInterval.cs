/*
 * Pairs a point in time with a reservation flag.
 */
using System;
namespace IxmeTia.Interfaces.HM3.Classes {
    public class HM3MenuTimeInterval {
        public DateTime datetime;
        public bool has_reservation;
    }
}
