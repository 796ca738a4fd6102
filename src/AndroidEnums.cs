/// <summary>
/// Enumerations for Android activity results (OK is -1, cancelled 0), dialog outcomes, and months
/// counted from 0.
/// </summary>
public enum AdroidActivityResultCodes
{
	RESULT_OK = - 1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}
public enum AndroidDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
public enum AndroidMonth
{
	JANUARY,
	FEBRUARY,
	MARCH,
	APRIL,
	MAY,
	JUNE,
	JULY,
	AUGUST,
	SEPTEMBER,
	OCTOBER,
	NOVEMBER,
	DECEMBER
}
