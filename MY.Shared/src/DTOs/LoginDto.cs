/*
 * Holds a user name and password; unlike the other DTOs, it does not extend BaseDto.
 */
namespace MY.Shared.DTOs;
	public class LoginDto
	{
       public string UserName { get; set; }
       public string Password { get; set; }
	}
