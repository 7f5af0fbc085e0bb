/*
 * Adds no members; all behaviour comes from KeepAliveAbstractBehaviour, and a QCARBehaviour must
 * be present.
 */
using UnityEngine;
using Vuforia;

[RequireComponent(typeof(QCARBehaviour))]
public class KeepAliveBehaviour : KeepAliveAbstractBehaviour
{
}
