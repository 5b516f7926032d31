/*
 * AutoMapper profile declaring the entity and DTO maps used across the API, mostly flattening
 * related objects into their Code values.
 */
using AutoMapper;
using MY.ApiCore.DTOs;
using MY.ApiCore.Models;
using MY.Shared.DTOs;

namespace MY.ApiCore.MinimalApi.AutoMapper;

public class MapperProfiles : Profile
{
	public MapperProfiles()
	{
		// TokenDataDto is filled through constructor parameters matched by name: the user's Code
		// becomes UserName, the role's Code becomes Role and Id becomes UserId.
		CreateMap<User, TokenDataDto>()
			.ForCtorParam("UserName", opt => opt.MapFrom(src => src.Code))
			.ForCtorParam("Password", opt => opt.MapFrom(src => src.Password))
			.ForCtorParam("TenantId", opt => opt.MapFrom(src => src.TenantId))
			.ForCtorParam("Role", opt => opt.MapFrom(src => src.Role.Code))
			.ForCtorParam("UserId", opt => opt.MapFrom(src => src.Id));


		CreateMap<User, UserReadDto>()
			.ForMember(dest => dest.Role, opt => opt.MapFrom(src => src.Role.Code));
		CreateMap<UserCreateDto, User>();


		CreateMap<MenuElement, MenuTreeReadDto>()
			.ForMember(m=>m.ParentCode,opt=>opt.MapFrom(src=>src.Parent.Code));

		// UserRoles receives the Id of each MenuElementRoles entry, not the role objects
		// themselves.
		CreateMap<MenuElement, MenuElementDto>()
			.ForMember(target => target.UserRoles, opt => opt.MapFrom(src => src.MenuElementRoles.Select(m => m.Id)));



	}
}
