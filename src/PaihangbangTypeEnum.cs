/// <summary>
/// Ranking kind for AskPaihangbangData; doPangdanResult shows the palace-power ranking for 22
/// (POSITION.HOUGONGSHILI).
/// </summary>
public enum PaihangbangTypeEnum
{
    TYPE_HUANGGONG = 22,
}
