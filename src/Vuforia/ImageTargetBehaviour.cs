/*
 * Adds no members, so all behaviour comes from ImageTargetAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class ImageTargetBehaviour : ImageTargetAbstractBehaviour
	{
	}
}
