/*
 * Adds no members, so all behaviour comes from TextRecoAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class TextRecoBehaviour : TextRecoAbstractBehaviour
	{
	    
	}
}
