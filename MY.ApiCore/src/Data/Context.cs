/*
 * Defines the shared Entity Framework Core model for the framework's tables and fills it with
 * starting rows. OnConfiguring turns on lazy-loading proxies for every instance. OnModelCreating
 * lets the base model build first, then turns every cascading foreign key into a restricting one,
 * then registers seed rows through HasData. The seed rows form one connected graph through
 * explicit Ids: menu elements and roles meet in MenuElementRole, scopes point at TypeModel rows,
 * and users point at roles and tenants. An Id changed in one block must therefore be changed
 * everywhere it is referenced. Migrations match seed rows by key, so editing a value produces an
 * update step, not a new row.
 */
using Microsoft.EntityFrameworkCore;
using MY.ApiCore.Models;

namespace MY.ApiCore.Data;

/// <summary>
/// The framework's database: users, roles, tenants, menu and parameters, with their seed rows. An application's
/// context derives from it and adds its own sets. Navigations load lazily, as ParameterService reads them.
/// </summary>
public class Context : DbContext
{
    /// <summary>
    /// Takes the non-generic DbContextOptions so that a derived context can pass its own typed
    /// options straight through to this base.
    /// </summary>
    public Context(DbContextOptions options) : base(options)
    {
    }

    /// <summary>
    /// Each set starts as null! only to quiet nullable warnings; Entity Framework Core assigns the
    /// set properties when the context is constructed, so they are populated before any user code
    /// reads them.
    /// </summary>
    public DbSet<MenuElement> MenuElements { get; set; } = null!;
    public DbSet<MenuElementRole> MenuElementRoles { get; set; } = null!;
    public DbSet<ParameterDefinition> ParameterDefinitions { get; set; } = null!;
    public DbSet<ParameterGroup> ParameterGroups { get; set; } = null!;
    public DbSet<ParameterScope> ParameterScopes { get; set; } = null!;
    public DbSet<ParameterValue> ParameterValues { get; set; } = null!;
    public DbSet<Role> Roles { get; set; } = null!;
    public DbSet<Tenant> Tenants { get; set; } = null!;
    public DbSet<TypeModel> Types { get; set; } = null!;
    public DbSet<User> Users { get; set; } = null!;
    public DbSet<UserRole> UserRoles { get; set; } = null!;

    /// <summary>
    /// Proxies are enabled here, on top of whatever options the constructor received, so every
    /// instance of this context and of derived contexts loads navigations lazily. The proxies
    /// package needs public, unsealed entity types with virtual navigation properties; a
    /// non-virtual navigation fails when the model is built.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseLazyLoadingProxies();
    }

    /// <summary>
    /// The order of steps matters: the restriction loop sees only the foreign keys that exist when
    /// it runs. A derived context that calls this method and then configures its own entities keeps
    /// cascade delete on those later keys unless it repeats the loop.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Runs before the loop, so any relationships the base configures are already in the model
        // when the cascades are switched to Restrict.
        base.OnModelCreating(modelBuilder);

        // A row that others refer to is not deleted with them: rows are soft-deleted through IsDeleted.
        foreach (var foreignKey in modelBuilder.Model.GetEntityTypes().SelectMany(m => m.GetForeignKeys()).Where(m => m.DeleteBehavior == DeleteBehavior.Cascade))
            foreignKey.DeleteBehavior = DeleteBehavior.Restrict;

        // Seeds use anonymous objects so that foreign-key properties such as ParentId can be set
        // by name without loading navigation objects. HasData needs every required column and an
        // explicit key. Home and Settings have no ParentId, so they are roots. Settings has no
        // Url, so it only groups its children. Rows 9 and 11 hang under Settings through ParentId
        // = 8, and Order places them at 10 and 30 among their siblings. The gaps in the Ids leave
        // the listed values as the only keys taken.
        modelBuilder.Entity<MenuElement>().HasData(
            new
            {
                Id = 1,
                Code = "Home",
                CreatedBy = "",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Icon = "oi oi-home",
                Info = "Anasayfa",
                IsDeleted = false,
                IsVisible = true,
                ModifiedBy = "",
                Order = 10,
                Url = "/home"
            },
            new
            {
                Id = 8,
                Code = "Settings",
                CreatedBy = "",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Icon = "oi oi-cog",
                Info = "Ayarlar",
                IsDeleted = false,
                IsVisible = true,
                ModifiedBy = "",
                Order = 30
            },
            new
            {
                Id = 9,
                Code = "Settings.UserProfile",
                CreatedBy = "",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Icon = "oi oi-person",
                Info = "Kullanýcý Bilgileri",
                IsDeleted = false,
                IsVisible = true,
                ModifiedBy = "",
                Order = 10,
                ParentId = 8,
                Url = "/settings/profile"
            },
            new
            {
                Id = 11,
                Code = "Settings.Register",
                CreatedBy = "",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Icon = "oi oi-plus",
                Info = "Kullanýcý Oluþtur",
                IsDeleted = false,
                IsVisible = true,
                ModifiedBy = "",
                Order = 30,
                ParentId = 8,
                Url = "/settings/register"
            });

        // Grants menu elements to roles by Id. Admin (1) gets Settings, the profile page and the
        // register page. Customer (4) gets Home, Settings and the profile page. SysAdmin (8) has
        // no grant here. For example, element 11 appears only with role 1, so only Admin is linked
        // to it. Because deletes are restricted, a role or menu element cannot be deleted while
        // one of these rows still refers to it.
        modelBuilder.Entity<MenuElementRole>().HasData(
            new
            {
                Id = 1,
                MenuElementId = 1,
                RoleId = 4
            },
            new
            {
                Id = 2,
                MenuElementId = 8,
                RoleId = 1
            },
            new
            {
                Id = 3,
                MenuElementId = 8,
                RoleId = 4
            },
            new
            {
                Id = 4,
                MenuElementId = 9,
                RoleId = 1
            },
            new
            {
                Id = 5,
                MenuElementId = 9,
                RoleId = 4
            },
            new
            {
                Id = 6,
                MenuElementId = 11,
                RoleId = 1
            });

        // Builds a three-level scope chain through ParentScopeId: System (1) has no parent and no
        // type, Tenant (2) sits under System, and User (3) sits under Tenant. The Info text spells
        // out that same path. TypeId ties the Tenant and User scopes to TypeModel rows 11 and 12,
        // so those rows must keep their Ids.
        modelBuilder.Entity<ParameterScope>().HasData(
            new
            {
                Id = 1,
                Code = "System",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System",
                IsDeleted = false,
                ModifiedBy = "",
                Order = 10
            },
            new
            {
                Id = 2,
                Code = "Tenant",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Tenant",
                IsDeleted = false,
                ModifiedBy = "",
                Order = 20,
                ParentScopeId = 1,
                TypeId = 11
            },
            new
            {
                Id = 3,
                Code = "User",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Tenant.User",
                IsDeleted = false,
                ModifiedBy = "",
                Order = 30,
                ParentScopeId = 2,
                TypeId = 12
            });

        // Role Ids 1, 4 and 8 are referenced by the MenuElementRole seeds and by the seed users'
        // RoleId, so renumbering a role here means updating both of those blocks.
        modelBuilder.Entity<Role>().HasData(
            new
            {
                Id = 1,
                Code = "Admin",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "Firma Yöneticisi",
                IsDeleted = false,
                ModifiedBy = ""
            },
            new
            {
                Id = 4,
                Code = "Customer",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "Müþteri Kullanýcýsý",
                IsDeleted = false,
                ModifiedBy = ""
            },
            new
            {
                Id = 8,
                Code = "SysAdmin",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "Sistem Yöneticisi",
                IsDeleted = false,
                ModifiedBy = ""
            });

        // The tenant with Id -1 pairs with the seed user whose Id is also -1. Its key sits apart
        // from the positive Id used by the demo tenant, and the user rows refer to both tenants by
        // these exact values.
        modelBuilder.Entity<Tenant>().HasData(
            new
            {
                Id = 1,
                Code = "demo.firma",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "Demo Firma San. ve Tic. A.Þ.",
                IsDeleted = false,
                ModifiedBy = ""
            },
            new
            {
                Id = -1,
                Code = "SystemTenant",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "Sistem Yöneticisi Firmasý",
                IsDeleted = false,
                ModifiedBy = ""
            });

        // TypeJson stores a JSON string literal: the escaped quotes wrap an assembly-qualified
        // type name, so the column holds the name already quoted as JSON text. Rows 1 to 10 name
        // runtime types. Rows 11 and 12 name this assembly's Tenant and User models and are what
        // the Tenant and User scopes point at. Moving or renaming those classes, or renaming the
        // assembly, leaves these rows naming the old location until the seed text is updated.
        modelBuilder.Entity<TypeModel>().HasData(
            new
            {
                Id = 1,
                Code = "Int32",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Int32",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Int32, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 2,
                Code = "String",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.String",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.String, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 3,
                Code = "Single",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Single",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Single, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 4,
                Code = "Decimal",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Decimal",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Decimal, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 5,
                Code = "Object",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Object",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Object, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 6,
                Code = "DateTime",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.DateTime",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.DateTime, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 7,
                Code = "TimeSpan",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.TimeSpan",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.TimeSpan, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 8,
                Code = "Double",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Double",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Double, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 9,
                Code = "Int64",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Int64",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Int64, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 10,
                Code = "Boolean",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "System.Boolean",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"System.Boolean, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
            },
            new
            {
                Id = 11,
                Code = "Tenant",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "MY.ApiCore.Models.Tenant",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"MY.ApiCore.Models.Tenant, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\""
            },
            new
            {
                Id = 12,
                Code = "User",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Info = "MY.ApiCore.Models.User",
                IsDeleted = false,
                ModifiedBy = "",
                TypeJson = "\"MY.ApiCore.Models.User, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\""
            });

        // Each user carries a single RoleId and TenantId directly, and no UserRole rows are
        // seeded. The system user (-1) is linked to the system tenant (-1) with role 8. The demo
        // user (1) is linked to tenant 1 with role 1. With deletes restricted, neither tenant nor
        // any of these roles can be deleted while these users still refer to them.
        modelBuilder.Entity<User>().HasData(
            new
            {
                Id = -1,
                Code = "sa",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Email = "admin@demo-firma.example",
                Info = "Sistem Yöneticisi",
                IsDeleted = false,
                ModifiedBy = "",
                Password = "CHANGE_ME",
                PhoneNo = "-",
                RoleId = 8,
                TenantId = -1
            },
            new
            {
                Id = 1,
                Code = "demo",
                CreatedBy = "Seed",
                CreatedDate = new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                Email = "admin@demo-firma.example",
                Info = "Demo Firma Yöneticisi",
                IsDeleted = false,
                ModifiedBy = "",
                Password = "CHANGE_ME",
                PhoneNo = "5550000000",
                RoleId = 1,
                TenantId = 1
            });
    }
}
