/*
 * Adds no members, so all behaviour comes from MultiTargetAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class MultiTargetBehaviour : MultiTargetAbstractBehaviour
	{
	}
}
