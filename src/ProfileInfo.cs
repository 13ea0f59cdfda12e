/// <summary>
/// Plain data holder for a person's profile: a numeric ID plus name, birthday, sex, location,
/// biography and photo, all held as strings.
/// </summary>
public class ProfileInfo
{
    public int ProfileID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Birthday { get; set; }
    public string Sex { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
    public string Biography { get; set; }
    public string PhotoData { get; set; }
}
