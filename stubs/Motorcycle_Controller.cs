// Stand-in for the motorcycle controller asset, which is not on these machines. FlipCountScript only
// disables it; the flips that the real controller reports come from the host's backflip and frontflip.
public class Motorcycle_Controller : UnityEngine.MonoBehaviour
{
}
