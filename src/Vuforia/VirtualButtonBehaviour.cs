/*
 * Adds no members, so all behaviour comes from VirtualButtonAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
	{

	}
}
