/*
 * Hands out one shared object of interface texts. BaseConfig<T>.Current is built once per type
 * argument by its parameterless constructor, and BaseConfig fixes T to CT. The tests read the same
 * object to build the messages they expect, so a text changed here changes both what the form
 * shows and what they compare against.
 */
namespace Obsalin
{
    public class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// There is one instance per closed generic type. The property has no setter, but its texts
        /// can still be changed, and every reader sees the change.
        /// </summary>
        public static T Current { get; } = new T();
    }

    /// <summary>
    /// Static members are reached through the derived type, so BaseConfig.Current is the
    /// BaseConfig&lt;CT&gt; instance.
    /// </summary>
    public class BaseConfig : BaseConfig<CT> { }

    /// <summary>The English texts of the user interface.</summary>
    public class CT
    {
        public string Title { get; set; } = "Obsalin";
        public string Keyword { get; set; } = "Keyword";
        public string Limit { get; set; } = "Limit";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Settings { get; set; } = "Settings";
        public string Waiting { get; set; } = "Waiting {0} seconds...";
        /// <summary>
        /// Filled by string.Format: 7, 1 and 0 give "Done: 7 inserted, 1 updated, 0 ignored", the
        /// line the scrape tests expect last.
        /// </summary>
        public string Counts { get; set; } = "Done: {0} inserted, {1} updated, {2} ignored";
        public string NoResultStop { get; set; } = "No result found, stopped.";
        public string ReachedLimitList { get; set; } = "Reached the end of the list.";
        public string ReachedLimitScroll { get; set; } = "Reached the scroll limit ({0}).";
        public string GetPages { get; set; } = "Page {0}: {1} ads, {2} targets.";
        public string ReachedLimitTarget { get; set; } = "Reached the limit of {0} {1}.";
        public string Data { get; set; } = "data";
        /// <summary>
        /// Has no placeholder; the page number is appended, so page 3 reads "Go to page 3".
        /// </summary>
        public string GoToPage { get; set; } = "Go to page ";
        public string LinkNextPageNotFound { get; set; } = "Link to the next page not found.";
        public string ErrorWithAt { get; set; } = "Error at step {0}: {1}";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Waits";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (one a line)";
        public string ResetDefault { get; set; } = "Reset";
        public string PhoneInitial { get; set; } = "Phone initials to ignore";
    }
}
