/*
 * Adds no members to UserDefinedTargetBuildingAbstractBehaviour.
 */
using UnityEngine;
using Vuforia;

public class UserDefinedTargetBuildingBehaviour : UserDefinedTargetBuildingAbstractBehaviour
{
}
