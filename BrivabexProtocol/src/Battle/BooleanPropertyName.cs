/*
 * Integer-backed keys for boolean properties, numbered from zero: moving, rotating, attacking,
 * being attacked, skill use and vehicle driving.
 */
namespace Brivabex.Protocol.Battle
{
    public enum BooleanPropertyName : int
    {
        CanMove = 0,
        CanRotate = 1,
        CanAttack = 2,
        CanBeAttack = 3,
        CanUseSkill = 4,
        CanDriveVehicle = 5,
    }
}
