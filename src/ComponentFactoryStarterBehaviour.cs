using UnityEngine;

/// <summary>
/// This MonoBehaviour should be used in Editor and where else is need to provide
/// a custom Factory to Vuforia that has specific implementations for extended
/// instantiation functionality
/// </summary>
public class ComponentFactoryStarterBehaviour : MonoBehaviour
{
    void Awake()
    {
        // Replaces the factory Vuforia uses to add its behaviour components; this runs in Awake,
        // so before any Start.
        Vuforia.BehaviourComponentFactory.Instance =
            new VuforiaBehaviourComponentFactory();
    }
}
