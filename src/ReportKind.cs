/// <summary>
/// The kind of record a step or report reads. Each meaning has one value; the other vocabularies
/// of the modules are aliases of it.
/// </summary>
internal enum ReportKind
{
    Totals = 1,
    Details = 2,
    Notes = 3,
    Header = 4,
    Footer = 5,
    GroupByDate = 6,
    SortAscending = 7,
    Display = 8,
    Settings = 9,
    OptionOne = 10,
    OptionTwo = 11,
    OptionThree = 12,
    OptionFour = 13,
    OptionFive = 14,
    OptionSix = 15,
    OptionSeven = 16,
    OptionEight = 17,
    OptionNine = 18,
    Standard = Totals,
    Detail = Details,
    Summary = Notes,
    Label = Header,
    Letter = Footer,
    Form = GroupByDate,
    List = SortAscending,
    CurrentMonth = OptionOne,
    PreviousMonth = OptionTwo,
    ThisMonth = OptionThree,
    PreviousQuarter = OptionFour,
    ThisQuarter = OptionFive,
    YearBeforeLast = OptionSix,
    PreviousYear = OptionSeven,
    ThisYear = OptionEight,
    Last364Days = OptionNine
}
