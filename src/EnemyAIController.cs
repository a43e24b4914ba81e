/*
 * An empty behaviour; the tests use it only for its enabled flag.
 */
using UnityEngine;

public class EnemyAIController : MonoBehaviour
{
}
