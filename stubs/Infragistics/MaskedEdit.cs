// Stand-in for Infragistics.Win.UltraWinMaskedEdit: the mask display mode the grid columns set.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { IncludeBoth }
}
