using UnityEngine;
using Vuforia;

/// <summary>
/// The factory that ComponentFactoryStarterBehaviour installs: Vuforia asks it for its behaviour
/// components, and it adds the concrete ones of this project.
/// </summary>
public class VuforiaBehaviourComponentFactory : IBehaviourComponentFactory
{
    public ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject)
    {
        return gameObject.AddComponent<ImageTargetBehaviour>();
    }
}
