/*
 * Thirty-one quantity values numbered implicitly from zero, None being 0 and
 * ReactiveEnergyQuadrant4 being 30.
 */
namespace NorvaZa
{
    public enum QuantityType
    {
        None,
        /// <summary>
        /// VoltageLN is 1, so None is the only member mapped to zero.
        /// </summary>
        VoltageLN,
        VoltageLL,
        Current,
        Frequency,
        ActivePower,
        ApparentPower,
        ReactivePower,
        PowerFactor,
        ArccosPF,
        VoltageAngle,
        VoltageUnbalanceLN,
        VoltageUnbalanceLL,
        CurrentUnbalance,
        VoltageSingleCycleLN,
        VoltageSingleCycleLL,
        CurrentSingleCycle,
        /// <summary>
        /// Implicit numbering makes ActiveEnergy 17, and inserting any member above it would shift
        /// this and every later value.
        /// </summary>
        ActiveEnergy,
        ApparentEnergy,
        ReactiveEnergy,
        ActiveEnergyImported,
        ActiveEnergyExported,
        ReactiveEnergyInductive,
        ReactiveEnergyCapacitive,
        ActiveEnergyQuadrant1,
        ActiveEnergyQuadrant2,
        ActiveEnergyQuadrant3,
        ReactiveEnergyQuadrant1,
        ReactiveEnergyQuadrant2,
        ReactiveEnergyQuadrant3,
        ReactiveEnergyQuadrant4
    }
}
