/*
 * Supplies argument rows for xUnit MemberData, where each method yields one row holding one
 * argument, either a request model or an id. Success rows are filled in, while failure rows leave
 * out or break the field the case is named after. Edit failure rows reuse the Add rows where both
 * use the same model type.
 */
using ExpSplit.Models;
using ExpSplit.Models.ExpenseCategory;

namespace ExpSplit.UnitTest.TestCases;

// [MemberData] for the mocked controller tests; ids and names refer to Utils/TestDataHelper.
public static class ExpenseCategoryCases
{
    /// <summary>
    /// Icon is set, so the missing Name is the field the case turns on.
    /// </summary>
    public static IEnumerable<object[]> GetAddFailureNameRequired() => [[new AddExpenseCategoryModel { Icon = "icon" }]];
    public static IEnumerable<object[]> GetAddFailureAlreadyExist() => [[new AddExpenseCategoryModel { Name = "ExpenseCategory1" }]];
    public static IEnumerable<object[]> GetAddSuccessData() => [[new AddExpenseCategoryModel { Name = "Travel", Icon = "plane" }]];
    public static IEnumerable<object[]> GetEditFailureNameRequired() => [[new EditExpenseCategoryModel { Id = 1 }]];
    /// <summary>
    /// Renames id 2 to the name ExpenseCategory1, so the clash arises on Edit rather than on Add.
    /// </summary>
    public static IEnumerable<object[]> GetEditFailureAlreadyExist() => [[new EditExpenseCategoryModel { Id = 2, Name = "ExpenseCategory1" }]];
    public static IEnumerable<object[]> GetEditSuccessData() => [[new EditExpenseCategoryModel { Id = 1, Name = "Renamed" }]];
    public static IEnumerable<object[]> GetInValidIdsNotFound() => [[99]];
    public static IEnumerable<object[]> GetValidIdsSuccessData() => [[1]];
}

public static class ExpenseCases
{
    /// <summary>
    /// The defaults give category 10, amount 15, today's date, currency 1 and no participants, as
    /// used unchanged by the success rows; each argument removes one field, for example hasDate:
    /// false sets ExpenseDate to null.
    /// </summary>
    static ExpenseEditModel Model(int? categoryId = 10, decimal? amount = 15, bool hasDate = true) =>
        new() { Id = 1, ExpenseCategoryId = categoryId, Amount = amount, ExpenseDate = hasDate ? DateTime.Today : null, CurrencyId = 1, Participants = [] };

    public static IEnumerable<object[]> GetAddFailureAmountRequired() => [[Model(amount: null)]];
    public static IEnumerable<object[]> GetAddFailureExpenseCategoryIdRequired() => [[Model(categoryId: null)]];
    public static IEnumerable<object[]> GetAddFailureExpenseDateRequired() => [[Model(hasDate: false)]];
    public static IEnumerable<object[]> GetAddSuccessData() => [[Model()]];
    public static IEnumerable<object[]> GetEditSuccessData() => [[Model()]];
    /// <summary>
    /// Built without Model, so Id is left unset, and CurrencyId and Participants are unset too.
    /// </summary>
    public static IEnumerable<object[]> GetEditFailureIdRequired() => [[new ExpenseEditModel { ExpenseCategoryId = 10, Amount = 15, ExpenseDate = DateTime.Today }]];
    /// <summary>
    /// These reuse the Add rows, which already hold ExpenseEditModel instances.
    /// </summary>
    public static IEnumerable<object[]> GetEditFailureAmountRequired() => GetAddFailureAmountRequired();
    public static IEnumerable<object[]> GetEditFailureExpenseCategoryIdRequired() => GetAddFailureExpenseCategoryIdRequired();
    public static IEnumerable<object[]> GetEditFailureExpenseDateRequired() => GetAddFailureExpenseDateRequired();
    public static IEnumerable<object[]> GetValidIdsSuccessData() => [[1]];
    public static IEnumerable<object[]> GetInValidIdsNotFound() => [[99]];
}

public static class LendCases
{
    /// <summary>
    /// dueInDays sets the due date relative to today: -1 puts it the day before the lend date, and
    /// 30 puts it 30 days after.
    /// </summary>
    static LendEditModel Model(int dueInDays) =>
        new() { Id = 1, IsLender = true, BorrowerUserContactId = 13, Amount = 20, LendDate = DateTime.Today, DueDate = DateTime.Today.AddDays(dueInDays), CurrencyId = 1 };

    /// <summary>
    /// Only the two dates are set, equal to each other, so amount, currency and borrower are all
    /// left empty.
    /// </summary>
    public static IEnumerable<object[]> InvalidModelState() => [[new LendAddModel { LendDate = DateTime.Today, DueDate = DateTime.Today }]];
    public static IEnumerable<object[]> AddLendDateGreaterThanDueDate() => [[Model(-1)]];
    public static IEnumerable<object[]> GetAddSuccessData() => [[Model(30)]];
    public static IEnumerable<object[]> GetValidIdsSuccessData() => [[1]];
    /// <summary>
    /// Edit reuses the Add row with the due date the day before the lend date.
    /// </summary>
    public static IEnumerable<object[]> EditLendDateGreaterThanDueDate() => AddLendDateGreaterThanDueDate();
    public static IEnumerable<object[]> GetEditSuccessData() => [[Model(30)]];
    public static IEnumerable<object[]> GetInValidIdsNotFound() => [[99]];
}

public static class FeedbackCases
{
    /// <summary>
    /// The only feedback row: rate 4 with a description.
    /// </summary>
    public static IEnumerable<object[]> GetAddSuccessData() => [[new FeedbackAddModel { Rate = 4, Description = "Good" }]];
}
