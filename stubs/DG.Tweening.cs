// Stand-in for the DOTween asset: the scripts name its namespace and call nothing of it.
namespace DG.Tweening {
}
