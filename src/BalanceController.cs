/*
 * Holds the text mesh that BalanceManager rewrites with the balance.
 */
using UnityEngine;

public class BalanceController : MonoBehaviour
{
    public tk2dTextMesh text;
}
