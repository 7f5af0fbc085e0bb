/*
 * Adds no members, so all behaviour comes from SmartTerrainAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
	public class SmartTerrainBehaviour : SmartTerrainAbstractBehaviour
	{
		
	}
}
