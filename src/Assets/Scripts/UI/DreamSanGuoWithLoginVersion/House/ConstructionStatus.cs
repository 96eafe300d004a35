/*
 * Gives names to the house status values the code compares against.
 */
namespace House
{
    //house.status 的值（第0位升级中，第1位招募中）
    public enum ConstructionStatus
    {
        CONSTRUCTION_NOT_DOING = 0,
        CONSTRUCTION_DOING = 2,
        CONSTRUCTION_TRAINING = 3,
    }
}
