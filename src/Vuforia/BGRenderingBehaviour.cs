/*
 * Adds no members, so all behaviour comes from BGRenderingAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class BGRenderingBehaviour : BGRenderingAbstractBehaviour
	{

	}
}
