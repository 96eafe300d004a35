/*
 * Holds the encounter-type enum, whose only member is ChuZheng with value 0.
 */
namespace Encounter
{
	public enum EncouterType
	{
		ChuZheng=0
	}
}
