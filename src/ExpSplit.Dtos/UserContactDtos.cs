namespace ExpSplit.Dtos;

/// <summary>A contact as shown beside an expense (a participant or the payer).</summary>
public class UserContactItemDto
{
    public int Id { get; set; }
    /// <summary>
    /// Can be null when no contact type is set.
    /// </summary>
    public int? ContactTypeId { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? ProfilePic { get; set; }
}

public class UserContactListItemDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Surname { get; set; }
    public string? Mail { get; set; }
    /// <summary>
    /// For rows where another user saved this user, this holds that owner's user id. For the user's
    /// own rows, it holds the row's ContactId.
    /// </summary>
    public string? ContactId { get; set; }
    public bool IsRegisteredUser { get; set; }
}

/// <summary>A contact with the open balances between the user and that contact, in the user's default currency.</summary>
public class UserDetailDto
{
    public int Id { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Image { get; set; }
    public string? PhoneNumber { get; set; }
    public string? Email { get; set; }
    /// <summary>
    /// Both ids are nullable, and ContactUserId is null for a contact without an account.
    /// </summary>
    public string? ContactId { get; set; }
    public string? ContactUserId { get; set; }
    public decimal ExpenseGet { get; set; }
    public decimal ExpensePay { get; set; }
    public decimal LendGet { get; set; }
    public decimal LendPay { get; set; }
}

/// <summary>A contact in the pay list: who the contact is, and the open balances with the contact.</summary>
public class UserContactPaymentListDto
{
    /// <summary>
    /// UserContactRepository fills UserContactId and leaves Id at 0.
    /// </summary>
    public int Id { get; set; }
    public string? UserId { get; set; }
    public int UserContactId { get; set; }
    /// <summary>
    /// The repository always sets this to the same value as IsRegisteredUser.
    /// </summary>
    public bool IsExist { get; set; }
    public string? UserContactName { get; set; }
    public string? UserContactSurname { get; set; }
    public string? UserContactMail { get; set; }
    public bool IsRegisteredUser { get; set; }
    public bool IsUnregisteredUser { get; set; }
    /// <summary>
    /// Set to true for every item by the repository overview methods.
    /// </summary>
    public bool IsPayer { get; set; }
    /// <summary>
    /// The overview queries in UserContactRepository leave these four balances at 0.
    /// </summary>
    public decimal ExpenseGet { get; set; }
    public decimal ExpensePay { get; set; }
    public decimal LendGet { get; set; }
    public decimal LendPay { get; set; }
}

/// <summary>One expense shared between the user and a contact.</summary>
public class UserContactExpenseListDto
{
    public string? UserId { get; set; }
    public int ExpenseId { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencySymbol { get; set; }
    public DateTime ExpenseDate { get; set; }
    public decimal OwedAmount { get; set; }
    public decimal SettlementedAmount { get; set; }
    public string? ExpenseCategoryIcon { get; set; }
    public int ExpenseCategoryId { get; set; }
    public string? ExpenseCategoryName { get; set; }
    public decimal Multiplier { get; set; }
}

/// <summary>An expense share owed, keyed by the other side (UserId or UserContactId), before grouping.</summary>
public class ExpenseWillGetOverviewDto
{
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencySymbol { get; set; }
    public DateTime ExpenseDate { get; set; }
    public decimal OwedAmount { get; set; }
    public decimal SettlementedAmount { get; set; }
    public decimal Multiplier { get; set; }
}

/// <summary>A lend amount owed, keyed by the other side (UserId or UserContactId), before grouping.</summary>
public class LendWillPayOverviewDto
{
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
    public decimal Amount { get; set; }
    public int CurrencyId { get; set; }
    public DateTime LendDate { get; set; }
    public decimal SettledAmount { get; set; }
}
