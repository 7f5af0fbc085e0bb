/*
 * Adds no members, so all behaviour comes from PropAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class PropBehaviour : PropAbstractBehaviour
	{

	}
}
