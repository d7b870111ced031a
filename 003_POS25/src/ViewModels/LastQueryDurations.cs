/*
 * Holds one settable TimeSpan named KioskSpeedMenu.
 */
using System;

namespace POS2_5.ViewModels
{
    public class LastQueryDurations
    {
        public TimeSpan KioskSpeedMenu { get; set; }                
    }
}
