/*
 * One user record read from JSON; each string property starts empty.
 */
namespace HeartTrack.Models;

public class User
{
    public int Id { get; set; }
    public string Username { get; set; } = "";
    public string Nom { get; set; } = "";
    public string Prenom { get; set; } = "";
    public string Password { get; set; } = "";
}
