using UnityEngine;
/// <summary>
/// The car's controller; isCanUse says whether the player is in it and may drive.
/// </summary>
public class VehicleController : MonoBehaviour
{
    public bool isCanUse;
}
