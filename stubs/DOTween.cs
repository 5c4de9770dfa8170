// Stand-in for DOTween, which is not on these machines: ResultScript names its namespace and calls nothing of it.
namespace DG.Tweening
{
}
