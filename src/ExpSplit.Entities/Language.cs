/*
 * Language record with symbol and title; LanguageFactory creates it Active.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Language
{
    public int Id { get; set; }
    public string Symbol { get; set; } = null!;
    public string Title { get; set; } = null!;
    public RecordStatus Status { get; set; }
}
