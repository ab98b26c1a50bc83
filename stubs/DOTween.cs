// Stand-in for DOTween: two scripts import its namespace and call nothing from it.
namespace DG.Tweening;

public static class DOTween
{
}
