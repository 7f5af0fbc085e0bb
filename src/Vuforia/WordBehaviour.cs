/*
 * Adds no members, so all behaviour comes from WordAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

namespace Vuforia
{
	public class WordBehaviour : WordAbstractBehaviour
	{
	    
	}
}
