/*
 * Adds no members, so all behaviour comes from MarkerAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class MarkerBehaviour : MarkerAbstractBehaviour
	{

	}
}
