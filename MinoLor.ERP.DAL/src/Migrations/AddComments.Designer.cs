using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using MinoLor.ERP.DAL;

#nullable disable

namespace MinoLor.ERP.DAL.Migrations
{
    [DbContext(typeof(ErpContext))]
    [Migration("20210715121511_AddComments")]
    public partial class AddComments : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 63)
                .HasAnnotation("ProductVersion", "5.0.7")
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            modelBuilder.Entity("MinoLor.Account.Models.Domain.FrmrMedicalStaffPost", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<int>("Code")
                        .HasColumnType("integer")
                        .HasColumnName("code");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name");

                    b.HasKey("Id")
                        .HasName("pk_frmr_medical_staff_posts");

                    b.ToTable("frmr_medical_staff_posts");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.Organization", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<string>("FederalOid")
                        .HasColumnType("text")
                        .HasColumnName("federal_oid");

                    b.Property<string>("INN")
                        .HasColumnType("text")
                        .HasColumnName("inn");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name");

                    b.Property<string>("OGRN")
                        .HasColumnType("text")
                        .HasColumnName("ogrn");

                    b.HasKey("Id")
                        .HasName("pk_organizations");

                    b.ToTable("organizations");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.Role", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("text")
                        .HasColumnName("id");

                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .HasColumnType("text")
                        .HasColumnName("concurrency_stamp");

                    b.Property<string>("Name")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("name");

                    b.Property<string>("NormalizedName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("normalized_name");

                    b.HasKey("Id")
                        .HasName("pk_roles");

                    b.HasIndex("NormalizedName")
                        .IsUnique()
                        .HasDatabaseName("RoleNameIndex");

                    b.ToTable("roles");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.RoleClaim", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<string>("ClaimType")
                        .HasColumnType("text")
                        .HasColumnName("claim_type");

                    b.Property<string>("ClaimValue")
                        .HasColumnType("text")
                        .HasColumnName("claim_value");

                    b.Property<string>("RoleId")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("role_id");

                    b.HasKey("Id")
                        .HasName("pk_role_claims");

                    b.HasIndex("RoleId")
                        .HasDatabaseName("ix_role_claims_role_id");

                    b.ToTable("role_claims");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.ScannerSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<bool>("Active")
                        .HasColumnType("boolean")
                        .HasColumnName("active");

                    b.Property<string>("Data")
                        .HasColumnType("text")
                        .HasColumnName("data");

                    b.Property<string>("UserId")
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.HasKey("Id")
                        .HasName("pk_scanner_settings");

                    b.HasIndex("UserId")
                        .HasDatabaseName("ix_scanner_settings_user_id");

                    b.ToTable("scanner_settings");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.User", b =>
                {
                    b.Property<string>("Id")
                        .HasColumnType("text")
                        .HasColumnName("id");

                    b.Property<int>("AccessFailedCount")
                        .HasColumnType("integer")
                        .HasColumnName("access_failed_count");

                    b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .HasColumnType("text")
                        .HasColumnName("concurrency_stamp");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("email");

                    b.Property<bool>("EmailConfirmed")
                        .HasColumnType("boolean")
                        .HasColumnName("email_confirmed");

                    b.Property<bool>("LockoutEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("lockout_enabled");

                    b.Property<DateTimeOffset?>("LockoutEnd")
                        .HasColumnType("timestamp with time zone")
                        .HasColumnName("lockout_end");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name");

                    b.Property<string>("NormalizedEmail")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("normalized_email");

                    b.Property<string>("NormalizedUserName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("normalized_user_name");

                    b.Property<int?>("OrganizationId")
                        .HasColumnType("integer")
                        .HasColumnName("organization_id");

                    b.Property<string>("PasswordHash")
                        .HasColumnType("text")
                        .HasColumnName("password_hash");

                    b.Property<string>("Patronymic")
                        .HasColumnType("text")
                        .HasColumnName("patronymic");

                    b.Property<string>("PhoneNumber")
                        .HasColumnType("text")
                        .HasColumnName("phone_number");

                    b.Property<bool>("PhoneNumberConfirmed")
                        .HasColumnType("boolean")
                        .HasColumnName("phone_number_confirmed");

                    b.Property<string>("SecurityStamp")
                        .HasColumnType("text")
                        .HasColumnName("security_stamp");

                    b.Property<string>("Snils")
                        .HasColumnType("text")
                        .HasColumnName("snils");

                    b.Property<string>("Surname")
                        .HasColumnType("text")
                        .HasColumnName("surname");

                    b.Property<bool>("TwoFactorEnabled")
                        .HasColumnType("boolean")
                        .HasColumnName("two_factor_enabled");

                    b.Property<string>("UserName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)")
                        .HasColumnName("user_name");

                    b.HasKey("Id")
                        .HasName("pk_users");

                    b.HasIndex("NormalizedEmail")
                        .HasDatabaseName("EmailIndex");

                    b.HasIndex("NormalizedUserName")
                        .IsUnique()
                        .HasDatabaseName("UserNameIndex");

                    b.HasIndex("OrganizationId")
                        .HasDatabaseName("ix_users_organization_id");

                    b.ToTable("users");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserClaim", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<string>("ClaimType")
                        .HasColumnType("text")
                        .HasColumnName("claim_type");

                    b.Property<string>("ClaimValue")
                        .HasColumnType("text")
                        .HasColumnName("claim_value");

                    b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.HasKey("Id")
                        .HasName("pk_user_claims");

                    b.HasIndex("UserId")
                        .HasDatabaseName("ix_user_claims_user_id");

                    b.ToTable("user_claims");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserFrmrMedicalStaffPost", b =>
                {
                    b.Property<string>("UserId")
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.Property<int>("FrmrMedicalStaffPostId")
                        .HasColumnType("integer")
                        .HasColumnName("frmr_medical_staff_post_id");

                    b.HasKey("UserId", "FrmrMedicalStaffPostId")
                        .HasName("pk_user_frmr_medical_staff_posts");

                    b.HasIndex("FrmrMedicalStaffPostId")
                        .HasDatabaseName("ix_user_frmr_medical_staff_posts_frmr_medical_staff_post_id");

                    b.ToTable("user_frmr_medical_staff_posts");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserLogin", b =>
                {
                    b.Property<string>("LoginProvider")
                        .HasColumnType("text")
                        .HasColumnName("login_provider");

                    b.Property<string>("ProviderKey")
                        .HasColumnType("text")
                        .HasColumnName("provider_key");

                    b.Property<string>("ProviderDisplayName")
                        .HasColumnType("text")
                        .HasColumnName("provider_display_name");

                    b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.HasKey("LoginProvider", "ProviderKey")
                        .HasName("pk_user_logins");

                    b.HasIndex("UserId")
                        .HasDatabaseName("ix_user_logins_user_id");

                    b.ToTable("user_logins");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserRole", b =>
                {
                    b.Property<string>("UserId")
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.Property<string>("RoleId")
                        .HasColumnType("text")
                        .HasColumnName("role_id");

                    b.HasKey("UserId", "RoleId")
                        .HasName("pk_user_roles");

                    b.HasIndex("RoleId")
                        .HasDatabaseName("ix_user_roles_role_id");

                    b.ToTable("user_roles");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserToken", b =>
                {
                    b.Property<string>("UserId")
                        .HasColumnType("text")
                        .HasColumnName("user_id");

                    b.Property<string>("LoginProvider")
                        .HasColumnType("text")
                        .HasColumnName("login_provider");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name");

                    b.Property<string>("Value")
                        .HasColumnType("text")
                        .HasColumnName("value");

                    b.HasKey("UserId", "LoginProvider", "Name")
                        .HasName("pk_user_tokens");

                    b.ToTable("user_tokens");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Log", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<DateTime>("CreateDateTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("create_date_time")
                        .HasComment("Дата и время");

                    b.Property<int>("OrganisationId")
                        .HasColumnType("integer")
                        .HasColumnName("organisation_id")
                        .HasComment("Организация");

                    b.Property<int?>("OrganizationId")
                        .HasColumnType("integer")
                        .HasColumnName("organization_id");

                    b.Property<string>("Request")
                        .HasColumnType("text")
                        .HasColumnName("request")
                        .HasComment("Запрос");

                    b.Property<string>("Response")
                        .HasColumnType("text")
                        .HasColumnName("response")
                        .HasComment("Ответ");

                    b.HasKey("Id")
                        .HasName("pk_erp_log");

                    b.HasIndex("OrganizationId")
                        .HasDatabaseName("ix_erp_log_organization_id");

                    b.ToTable("erp_log");

                    b.HasComment("Логи запросов");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.NomenclatureHandbook", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.HasKey("Id")
                        .HasName("pk_nomenclature_handbooks");

                    b.ToTable("nomenclature_handbooks");

                    b.HasComment("Справочники номенклатур");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.CancelReason", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.HasKey("Id")
                        .HasName("pk_erp_cancel_reason");

                    b.ToTable("erp_cancel_reason");

                    b.HasComment("Причина аннулирования");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Code = "1",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Истек срок действия рецепта"
                        });
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.DelayedService", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("description")
                        .HasComment("Описание");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.HasKey("Id")
                        .HasName("pk_erp_delayed_service");

                    b.ToTable("erp_delayed_service");

                    b.HasComment("Отсроченное обслуживание");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Code = "1",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Description = "рецепт с пометкой «statim» (немедленно) обслуживается в течение одного рабочего дня со дня обращения лица к субъекту розничной торговли",
                            Name = "1 день"
                        },
                        new
                        {
                            Id = 2,
                            Code = "2",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Description = "рецепт с пометкой «cito» (срочно) обслуживается в течение двух рабочих дней со дня обращения лица к субъекту розничной торговли",
                            Name = "2 дня"
                        },
                        new
                        {
                            Id = 3,
                            Code = "3",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Description = "рецепт на лекарственный препарат, входящий в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение пяти рабочих дней со дня обращения лица к субъекту розничной торговли",
                            Name = "5 дней "
                        },
                        new
                        {
                            Id = 4,
                            Code = "4",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Description = "рецепт на лекарственный препарат, отпускаемый бесплатно или со скидкой и не вошедший в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение десяти рабочих дней со дня обращения лица к субъекту розничной торговли",
                            Name = "10 дней"
                        },
                        new
                        {
                            Id = 5,
                            Code = "5",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Description = "рецепты на лекарственные препараты, назначаемые по решению врачебной комиссии, обслуживаются в течение пятнадцати рабочих дней со дня обращения лица к субъекту розничной торговли",
                            Name = "15 дней"
                        });
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Esklp", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<string>("Country")
                        .HasColumnType("text")
                        .HasColumnName("country")
                        .HasComment("Страна производитель");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<bool?>("EssentialMedicines")
                        .HasColumnType("boolean")
                        .HasColumnName("essential_medicines")
                        .HasComment("ЖНВЛП");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.Property<bool?>("NarcoticPsychotropic")
                        .HasColumnType("boolean")
                        .HasColumnName("narcotic_psychotropic")
                        .HasComment("Наличие психотропных веществ");

                    b.Property<string>("NormalizedDosage")
                        .HasColumnType("text")
                        .HasColumnName("normalized_dosage")
                        .HasComment("Нормализованная дозировка");

                    b.Property<string>("ProducerName")
                        .HasColumnType("text")
                        .HasColumnName("producer_name")
                        .HasComment("Наименование производителя");

                    b.Property<int?>("SmnnId")
                        .HasColumnType("integer")
                        .HasColumnName("smnn_id")
                        .HasComment("СМНН");

                    b.Property<string>("StandardDoze")
                        .HasColumnType("text")
                        .HasColumnName("standard_doze")
                        .HasComment("Стандартизованная доза");

                    b.Property<string>("StandardForm")
                        .HasColumnType("text")
                        .HasColumnName("standard_form")
                        .HasComment("Стандартизованная ЛФ");

                    b.Property<string>("StandardInn")
                        .HasColumnType("text")
                        .HasColumnName("standard_inn")
                        .HasComment("Стандартизованное МНН");

                    b.Property<string>("TradeName")
                        .HasColumnType("text")
                        .HasColumnName("trade_name")
                        .HasComment("Торговое наименование");

                    b.Property<string>("UnitName")
                        .HasColumnType("text")
                        .HasColumnName("unit_name")
                        .HasComment("Потребительсая единица");

                    b.Property<string>("UnitsCount")
                        .HasColumnType("text")
                        .HasColumnName("units_count")
                        .HasComment("Кол-во ед. в упаковке");

                    b.HasKey("Id")
                        .HasName("pk_erp_esklp");

                    b.HasIndex("Code")
                        .IsUnique()
                        .HasDatabaseName("ix_erp_esklp_code");

                    b.HasIndex("SmnnId")
                        .HasDatabaseName("ix_erp_esklp_smnn_id");

                    b.ToTable("erp_esklp");

                    b.HasComment("Лекарственный прерарат ЕСКЛП");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.FormType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.HasKey("Id")
                        .HasName("pk_erp_form_type");

                    b.ToTable("erp_form_type");

                    b.HasComment("Тип формы рецепта");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Code = "PrescribedMedication",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Назначение ЛС"
                        },
                        new
                        {
                            Id = 2,
                            Code = "Frm1071U",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 107-1/у – обычный рецепт на ЛП"
                        },
                        new
                        {
                            Id = 3,
                            Code = "Frm1071UNP",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "форма 107-1/у-НП – рецепт на наркотические ЛП, | льготный"
                        },
                        new
                        {
                            Id = 4,
                            Code = "Frm1481U04",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 148-1/у-04 (л) – льготный рецепт на ЛП"
                        },
                        new
                        {
                            Id = 5,
                            Code = "Frm1481U88",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 148-1/у-88 – рецепт на наркотические и психотропные ЛП и т.п."
                        },
                        new
                        {
                            Id = 6,
                            Code = "Frm1Mi",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 1-МИ – рецепт на МИ, | льготный"
                        },
                        new
                        {
                            Id = 7,
                            Code = "Frm2Mi",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 2-МИ – рецепт на очки коррегирующие, | льготный"
                        },
                        new
                        {
                            Id = 8,
                            Code = "Frm3Mi",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Форма 3-МИ – рецепт на контактные линзы | льготный."
                        });
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Nomenclature", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.Property<int>("NomenclatureHandbookId")
                        .HasColumnType("integer")
                        .HasColumnName("nomenclature_handbook_id")
                        .HasComment("Организация");

                    b.HasKey("Id")
                        .HasName("pk_erp_nomenclature");

                    b.HasIndex("NomenclatureHandbookId")
                        .HasDatabaseName("ix_erp_nomenclature_nomenclature_handbook_id");

                    b.ToTable("erp_nomenclature");

                    b.HasComment("Лекарственный препарат организации");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.PrescriptionState", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.HasKey("Id")
                        .HasName("pk_erp_prescription_state");

                    b.ToTable("erp_prescription_state");

                    b.HasComment("Статус рецепта");

                    b.HasData(
                        new
                        {
                            Id = 1,
                            Code = "Registred",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Зарегистрирован"
                        },
                        new
                        {
                            Id = 2,
                            Code = "Dispensed",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Отпущен"
                        },
                        new
                        {
                            Id = 3,
                            Code = "PartiallyDispensed",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Частично отпущен"
                        },
                        new
                        {
                            Id = 4,
                            Code = "Canceled",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Отменен"
                        },
                        new
                        {
                            Id = 5,
                            Code = "DelayedService",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Отсроченное обслуживание"
                        },
                        new
                        {
                            Id = 6,
                            Code = "PreOrdered",
                            DateBegin = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            DateEnd = new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            Name = "Предварительный заказ"
                        });
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.PrescriptionType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.HasKey("Id")
                        .HasName("pk_erp_prescription_type");

                    b.ToTable("erp_prescription_type");

                    b.HasComment("Тип назначений рецепта");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Region", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("CodeFns")
                        .HasColumnType("text")
                        .HasColumnName("code_fns")
                        .HasComment("Код ФНС");

                    b.Property<int>("CodeFnsi")
                        .HasColumnType("integer")
                        .HasColumnName("code_fnsi")
                        .HasComment("Код Фед. НСИ");

                    b.Property<string>("CodeOKATO")
                        .HasColumnType("text")
                        .HasColumnName("code_okato")
                        .HasComment("Код региона по ОКАТО");

                    b.Property<string>("CodeOKATO_5")
                        .HasColumnType("text")
                        .HasColumnName("code_okato_5")
                        .HasComment("Код OKATO_5");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<string>("Fed")
                        .HasColumnType("text")
                        .HasColumnName("fed")
                        .HasComment("Федеральный округ");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Название субъекта");

                    b.Property<string>("Synonym")
                        .HasColumnType("text")
                        .HasColumnName("synonym")
                        .HasComment("Синоним");

                    b.HasKey("Id")
                        .HasName("pk_erp_region");

                    b.ToTable("erp_region");

                    b.HasComment("Субьект РФ");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Smnn", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("AtcCode")
                        .HasColumnType("text")
                        .HasColumnName("atc_code")
                        .HasComment("Код АТХ");

                    b.Property<string>("AtcName")
                        .HasColumnType("text")
                        .HasColumnName("atc_name")
                        .HasComment("Наименование АТХ");

                    b.Property<string>("Code")
                        .HasColumnType("text")
                        .HasColumnName("code")
                        .HasComment("Код");

                    b.Property<DateTime>("DateBegin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_begin")
                        .HasComment("Дата начала");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<bool?>("EssentialMedicines")
                        .HasColumnType("boolean")
                        .HasColumnName("essential_medicines")
                        .HasComment("ЖНВЛП");

                    b.Property<string>("FtgName")
                        .HasColumnType("text")
                        .HasColumnName("ftg_name")
                        .HasComment("Наименование ФТГ");

                    b.Property<string>("KtruCode")
                        .HasColumnType("text")
                        .HasColumnName("ktru_code")
                        .HasComment("Код КТРУ");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Наименование");

                    b.Property<bool?>("NarcoticPsychotropic")
                        .HasColumnType("boolean")
                        .HasColumnName("narcotic_psychotropic")
                        .HasComment("Наличие психотропных веществ");

                    b.Property<string>("OkeiCode")
                        .HasColumnType("text")
                        .HasColumnName("okei_code")
                        .HasComment("Код ОКЕИ");

                    b.Property<string>("Okpd2Code")
                        .HasColumnType("text")
                        .HasColumnName("okpd2code")
                        .HasComment("Код ОКПД2");

                    b.Property<string>("StandardDoze")
                        .HasColumnType("text")
                        .HasColumnName("standard_doze")
                        .HasComment("Стандартизованная доза");

                    b.Property<string>("StandardForm")
                        .HasColumnType("text")
                        .HasColumnName("standard_form")
                        .HasComment("Стандартизованная ЛФ");

                    b.HasKey("Id")
                        .HasName("pk_erp_smnn");

                    b.HasIndex("Code")
                        .IsUnique()
                        .HasDatabaseName("ix_erp_smnn_code");

                    b.ToTable("erp_smnn");

                    b.HasComment("СМНН");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Prescription", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<string>("CancelDoctorPhone")
                        .HasColumnType("text")
                        .HasColumnName("cancel_doctor_phone")
                        .HasComment("Телефон отменившего");

                    b.Property<string>("CancelDoctorSnils")
                        .HasColumnType("text")
                        .HasColumnName("cancel_doctor_snils")
                        .HasComment("СНИЛС отменившего");

                    b.Property<int?>("CancelReasonId")
                        .HasColumnType("integer")
                        .HasColumnName("cancel_reason_id")
                        .HasComment("Причина отмены");

                    b.Property<string>("CancelReasonString")
                        .HasColumnType("text")
                        .HasColumnName("cancel_reason_string")
                        .HasComment("Причина отмены врачом");

                    b.Property<DateTime?>("CommissionDate")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("commission_date")
                        .HasComment("Дата врачебной комиссии");

                    b.Property<string>("CommissionNumber")
                        .HasColumnType("text")
                        .HasColumnName("commission_number")
                        .HasComment("Номер врачебной комиссии");

                    b.Property<DateTime?>("DateCancel")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_cancel")
                        .HasComment("Дата отмены");

                    b.Property<DateTime>("DateEnd")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_end")
                        .HasComment("Дата окончания");

                    b.Property<DateTime>("DatePrescription")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date_prescription")
                        .HasComment("Дата выписки");

                    b.Property<int?>("DelayedServiceId")
                        .HasColumnType("integer")
                        .HasColumnName("delayed_service_id")
                        .HasComment("Отложенное обслуживание");

                    b.Property<string>("DispencePeriod")
                        .HasColumnType("text")
                        .HasColumnName("dispence_period")
                        .HasComment("Периодичность отпуска");

                    b.Property<string>("DoctorName")
                        .HasColumnType("text")
                        .HasColumnName("doctor_name")
                        .HasComment("Имя выписавшего");

                    b.Property<string>("DoctorPatronymic")
                        .HasColumnType("text")
                        .HasColumnName("doctor_patronymic")
                        .HasComment("Отчество выписавшего");

                    b.Property<string>("DoctorPhone")
                        .HasColumnType("text")
                        .HasColumnName("doctor_phone")
                        .HasComment("Телефон выписавшего");

                    b.Property<string>("DoctorSnils")
                        .HasColumnType("text")
                        .HasColumnName("doctor_snils")
                        .HasComment("СНИЛС выписавшего");

                    b.Property<string>("DoctorSurname")
                        .HasColumnType("text")
                        .HasColumnName("doctor_surname")
                        .HasComment("Фамилия выписавшего");

                    b.Property<int>("FormTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("form_type_id")
                        .HasComment("Тип формы");

                    b.Property<Guid>("Guid")
                        .HasColumnType("uuid")
                        .HasColumnName("guid")
                        .HasComment("Идентификатор в системе-источнике");

                    b.Property<bool?>("IsChronic")
                        .HasColumnType("boolean")
                        .HasColumnName("is_chronic")
                        .HasComment("Хроническое заболевание");

                    b.Property<bool>("IsPaper")
                        .HasColumnType("boolean")
                        .HasColumnName("is_paper")
                        .HasComment("Бумажный");

                    b.Property<bool>("IsSended")
                        .HasColumnType("boolean")
                        .HasColumnName("is_sended")
                        .HasComment("Отправлен на смежную платформу");

                    b.Property<bool?>("IsTrn")
                        .HasColumnType("boolean")
                        .HasColumnName("is_trn")
                        .HasComment("Выписка по торговому наименованию");

                    b.Property<string>("LatinDosageForm")
                        .HasColumnType("text")
                        .HasColumnName("latin_dosage_form")
                        .HasComment("Латинское наименование ЛФ");

                    b.Property<string>("LatinPrescriptionName")
                        .HasColumnType("text")
                        .HasColumnName("latin_prescription_name")
                        .HasComment("Латинское наименование ЛП");

                    b.Property<string>("MkbCode")
                        .HasColumnType("text")
                        .HasColumnName("mkb_code")
                        .HasComment("Диагноз пациента");

                    b.Property<string>("Number")
                        .HasColumnType("text")
                        .HasColumnName("number")
                        .HasComment("Номер");

                    b.Property<float>("NumberDose")
                        .HasColumnType("real")
                        .HasColumnName("number_dose")
                        .HasComment("Количество единиц");

                    b.Property<string>("OkatoCode")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("okato_code")
                        .HasComment("Код субьекта РФ по ОКАТО");

                    b.Property<DateTime>("PatientBirthday")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("patient_birthday")
                        .HasComment("Дата рождения пациента");

                    b.Property<string>("PatientLocalId")
                        .HasColumnType("text")
                        .HasColumnName("patient_local_id")
                        .HasComment("Идентификатор пациента в системе источнике");

                    b.Property<string>("PatientMPhone")
                        .HasColumnType("text")
                        .HasColumnName("patient_m_phone")
                        .HasComment("Номер телефона пациента");

                    b.Property<string>("PatientName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("patient_name")
                        .HasComment("Имя пациента");

                    b.Property<string>("PatientPatronymic")
                        .HasColumnType("text")
                        .HasColumnName("patient_patronymic")
                        .HasComment("Отчество пациента");

                    b.Property<string>("PatientSnils")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("patient_snils")
                        .HasComment("СНИЛС пациента");

                    b.Property<string>("PatientSurname")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("patient_surname")
                        .HasComment("Фамилия пациента");

                    b.Property<string>("Precondition")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("precondition")
                        .HasComment("Особые указания");

                    b.Property<Guid?>("PrescribedMedicationGuid")
                        .HasColumnType("uuid")
                        .HasColumnName("prescribed_medication_guid")
                        .HasComment("Назначение");

                    b.Property<string>("PrescriptionName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("prescription_name")
                        .HasComment("Назначено");

                    b.Property<int>("PrescriptionStateId")
                        .HasColumnType("integer")
                        .HasColumnName("prescription_state_id")
                        .HasComment("Статус");

                    b.Property<int?>("PrescriptionTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("prescription_type_id")
                        .HasComment("Тип назначения");

                    b.Property<string>("RepresentativeMPhone")
                        .HasColumnType("text")
                        .HasColumnName("representative_m_phone")
                        .HasComment("Телефон представителя");

                    b.Property<string>("RepresentativeSnils")
                        .HasColumnType("text")
                        .HasColumnName("representative_snils")
                        .HasComment("СНИЛС представителя");

                    b.Property<Guid>("SchemeUid")
                        .HasColumnType("uuid")
                        .HasColumnName("scheme_uid")
                        .HasComment("ТАП");

                    b.Property<string>("Series")
                        .HasColumnType("text")
                        .HasColumnName("series")
                        .HasComment("Серия");

                    b.Property<string>("Signa")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("signa")
                        .HasComment("Схема приёма");

                    b.Property<int>("SmnnId")
                        .HasColumnType("integer")
                        .HasColumnName("smnn_id")
                        .HasComment("Назначенный узел ЕСКЛП/КТРУ/Спец. питания");

                    b.Property<string>("SoftwareName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("software_name")
                        .HasComment("Наименование источника данных");

                    b.Property<string>("Tag")
                        .HasColumnType("text")
                        .HasColumnName("tag")
                        .HasComment("Доп. информация");

                    b.Property<int>("rf_OrganizationId")
                        .HasColumnType("integer")
                        .HasColumnName("rf_organization_id")
                        .HasComment("Организация");

                    b.HasKey("Id")
                        .HasName("pk_erp_prescription");

                    b.HasIndex("CancelReasonId")
                        .HasDatabaseName("ix_erp_prescription_cancel_reason_id");

                    b.HasIndex("DelayedServiceId")
                        .HasDatabaseName("ix_erp_prescription_delayed_service_id");

                    b.HasIndex("FormTypeId")
                        .HasDatabaseName("ix_erp_prescription_form_type_id");

                    b.HasIndex("Guid")
                        .IsUnique()
                        .HasDatabaseName("ix_erp_prescription_guid");

                    b.HasIndex("PrescriptionStateId")
                        .HasDatabaseName("ix_erp_prescription_prescription_state_id");

                    b.HasIndex("PrescriptionTypeId")
                        .HasDatabaseName("ix_erp_prescription_prescription_type_id");

                    b.HasIndex("SmnnId")
                        .HasDatabaseName("ix_erp_prescription_smnn_id");

                    b.HasIndex("rf_OrganizationId")
                        .HasDatabaseName("ix_erp_prescription_rf_organization_id");

                    b.ToTable("erp_prescription");

                    b.HasComment("Рецепт");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Release", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<int?>("CancelReasonId")
                        .HasColumnType("integer")
                        .HasColumnName("cancel_reason_id")
                        .HasComment("Причина аннулирования по ФС");

                    b.Property<string>("CancelReasonText")
                        .HasColumnType("text")
                        .HasColumnName("cancel_reason_text")
                        .HasComment("Причина аннулирования");

                    b.Property<float>("Count")
                        .HasColumnType("real")
                        .HasColumnName("count")
                        .HasComment("Отпущенное количество");

                    b.Property<DateTime>("Date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("date")
                        .HasComment("Дата отпуска/отмены");

                    b.Property<int?>("EsklpId")
                        .HasColumnType("integer")
                        .HasColumnName("esklp_id")
                        .HasComment("Отпущенный ЛП (ЕСКЛП)");

                    b.Property<int?>("FrmrMedicalStaffPostId")
                        .IsRequired()
                        .HasColumnType("integer")
                        .HasColumnName("frmr_medical_staff_post_id")
                        .HasComment("Должность фармацевта");

                    b.Property<bool>("IsPartialDispense")
                        .HasColumnType("boolean")
                        .HasColumnName("is_partial_dispense")
                        .HasComment("Частичный отпуск");

                    b.Property<Guid>("LocalUid")
                        .HasColumnType("uuid")
                        .HasColumnName("local_uid")
                        .HasComment("Идентификатор в системе-источнике");

                    b.Property<int?>("NomenclatureId")
                        .HasColumnType("integer")
                        .HasColumnName("nomenclature_id")
                        .HasComment("Номенклатура");

                    b.Property<int>("PrescriptionId")
                        .HasColumnType("integer")
                        .HasColumnName("prescription_id")
                        .HasComment("Рецепт");

                    b.Property<float>("Price")
                        .HasColumnType("real")
                        .HasColumnName("price")
                        .HasComment("Цена");

                    b.Property<string>("Signa")
                        .HasColumnType("text")
                        .HasColumnName("signa")
                        .HasComment("Схема приёма");

                    b.Property<string>("Software")
                        .HasColumnType("text")
                        .HasColumnName("software")
                        .HasComment("Наименование источника данных");

                    b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("user_id")
                        .HasComment("Идентификатор отпустившего рецепт");

                    b.Property<bool>("isErxSended")
                        .HasColumnType("boolean")
                        .HasColumnName("is_erx_sended")
                        .HasComment("Выгруженный в eRx");

                    b.HasKey("Id")
                        .HasName("pk_erp_release");

                    b.HasIndex("CancelReasonId")
                        .HasDatabaseName("ix_erp_release_cancel_reason_id");

                    b.HasIndex("EsklpId")
                        .HasDatabaseName("ix_erp_release_esklp_id");

                    b.HasIndex("FrmrMedicalStaffPostId")
                        .HasDatabaseName("ix_erp_release_frmr_medical_staff_post_id");

                    b.HasIndex("LocalUid")
                        .IsUnique()
                        .HasDatabaseName("ix_erp_release_local_uid");

                    b.HasIndex("NomenclatureId")
                        .HasDatabaseName("ix_erp_release_nomenclature_id");

                    b.HasIndex("PrescriptionId")
                        .HasDatabaseName("ix_erp_release_prescription_id");

                    b.HasIndex("UserId")
                        .HasDatabaseName("ix_erp_release_user_id");

                    b.ToTable("erp_release");

                    b.HasComment("Отпуск рецепта");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Semd", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<DateTime>("CreationDateTime")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("creation_date_time")
                        .HasComment("Дата и время создания");

                    b.Property<string>("Data")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("data")
                        .HasComment("Данные СЭМД");

                    b.Property<string>("DepartmentName")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("department_name")
                        .HasComment("Наименование подразделения СЭМД");

                    b.Property<string>("DepartmentOid")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("department_oid")
                        .HasComment("OID подразделения СЭМД");

                    b.Property<string>("FederalRegNumber")
                        .HasColumnType("text")
                        .HasColumnName("federal_reg_number")
                        .HasComment("Регистрационный номер рецепта в ФРЭМД");

                    b.Property<Guid>("LocalUid")
                        .HasColumnType("uuid")
                        .HasColumnName("local_uid")
                        .HasComment("Идентификатор в системе-источнике");

                    b.Property<string>("OrgSignature")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("org_signature")
                        .HasComment("Подпись организации");

                    b.Property<string>("PatientId")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("patient_id")
                        .HasComment("Идентификатор пациента в системе источнике");

                    b.Property<int?>("State")
                        .HasColumnType("integer")
                        .HasColumnName("state")
                        .HasComment("Статус регистрации рецепта в РЭМД");

                    b.Property<DateTime?>("StateTimeStamp")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("state_time_stamp")
                        .HasComment("Дата установления статуса");

                    b.Property<int>("Version")
                        .HasColumnType("integer")
                        .HasColumnName("version")
                        .HasComment("Версия СЭМДа");

                    b.Property<int?>("rf_PrescriptionId")
                        .HasColumnType("integer")
                        .HasColumnName("rf_prescription_id")
                        .HasComment("Рецепт");

                    b.Property<int?>("rf_ReleaseId")
                        .HasColumnType("integer")
                        .HasColumnName("rf_release_id")
                        .HasComment("Отпуск");

                    b.HasKey("Id")
                        .HasName("pk_erp_semd");

                    b.HasIndex("LocalUid")
                        .IsUnique()
                        .HasDatabaseName("ix_erp_semd_local_uid");

                    b.HasIndex("rf_PrescriptionId")
                        .HasDatabaseName("ix_erp_semd_rf_prescription_id");

                    b.HasIndex("rf_ReleaseId")
                        .HasDatabaseName("ix_erp_semd_rf_release_id");

                    b.ToTable("erp_semd");

                    b.HasComment("Данные СЭМД рецепта/отпуска");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.SemdSignature", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("id")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                        .HasComment("Идентификатор");

                    b.Property<DateTime>("BirthDate")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("birth_date")
                        .HasComment("Дата рождения подписанта");

                    b.Property<string>("Data")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("data")
                        .HasComment("Данные подписи");

                    b.Property<string>("DepartmentCode")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("department_code")
                        .HasComment("OID подразделения сотрудника");

                    b.Property<string>("Name")
                        .HasColumnType("text")
                        .HasColumnName("name")
                        .HasComment("Имя подписанта");

                    b.Property<string>("Patronymic")
                        .HasColumnType("text")
                        .HasColumnName("patronymic")
                        .HasComment("Отчество подписанта");

                    b.Property<string>("PositionCode")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("position_code")
                        .HasComment("Должность подписанта");

                    b.Property<string>("RoleCode")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("role_code")
                        .HasComment("Роль сотрудника");

                    b.Property<int>("SemdId")
                        .HasColumnType("integer")
                        .HasColumnName("semd_id")
                        .HasComment("СЭМД");

                    b.Property<string>("SignerLocalId")
                        .HasColumnType("text")
                        .HasColumnName("signer_local_id")
                        .HasComment("Подписант в системе-источнике");

                    b.Property<string>("Snils")
                        .IsRequired()
                        .HasColumnType("text")
                        .HasColumnName("snils")
                        .HasComment("СНИЛС подписанта");

                    b.Property<string>("SpecialityCode")
                        .HasColumnType("text")
                        .HasColumnName("speciality_code")
                        .HasComment("Специальность подписанта");

                    b.Property<string>("Surname")
                        .HasColumnType("text")
                        .HasColumnName("surname")
                        .HasComment("Фамилия подписанта");

                    b.HasKey("Id")
                        .HasName("pk_erp_semd_signature");

                    b.HasIndex("SemdId")
                        .HasDatabaseName("ix_erp_semd_signature_semd_id");

                    b.ToTable("erp_semd_signature");

                    b.HasComment("Подпись СЭМД");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.RoleClaim", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.Role", null)
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .HasConstraintName("fk_role_claims_roles_role_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.ScannerSetting", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.User", "User")
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_scanner_settings_users_user_id");

                    b.Navigation("User");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.User", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.Organization", "Organization")
                        .WithMany()
                        .HasForeignKey("OrganizationId")
                        .HasConstraintName("fk_users_organizations_organization_id");

                    b.Navigation("Organization");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserClaim", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_user_claims_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserFrmrMedicalStaffPost", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.FrmrMedicalStaffPost", "FrmrMedicalStaffPost")
                        .WithMany()
                        .HasForeignKey("FrmrMedicalStaffPostId")
                        .HasConstraintName("fk_user_frmr_medical_staff_posts_frmr_medical_staff_posts_frmr")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.Account.Models.Domain.User", "User")
                        .WithMany("UserFrmrMedicalStaffPosts")
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_user_frmr_medical_staff_posts_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("FrmrMedicalStaffPost");

                    b.Navigation("User");
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserLogin", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_user_logins_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserRole", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.Role", null)
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .HasConstraintName("fk_user_roles_roles_role_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.Account.Models.Domain.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_user_roles_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.UserToken", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_user_tokens_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Log", b =>
                {
                    b.HasOne("MinoLor.Account.Models.Domain.Organization", "Organization")
                        .WithMany()
                        .HasForeignKey("OrganizationId")
                        .HasConstraintName("fk_erp_log_organizations_organization_id");

                    b.Navigation("Organization");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Esklp", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.Smnn", "Smnn")
                        .WithMany()
                        .HasForeignKey("SmnnId")
                        .HasConstraintName("fk_erp_esklp_erp_smnn_smnn_id");

                    b.Navigation("Smnn");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Nsi.Nomenclature", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.NomenclatureHandbook", "NomenclatureHandbook")
                        .WithMany()
                        .HasForeignKey("NomenclatureHandbookId")
                        .HasConstraintName("fk_erp_nomenclature_nomenclature_handbooks_nomenclature_handbo")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("NomenclatureHandbook");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Prescription", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.CancelReason", "CancelReason")
                        .WithMany()
                        .HasForeignKey("CancelReasonId")
                        .HasConstraintName("fk_erp_prescription_erp_cancel_reason_cancel_reason_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.DelayedService", "DelayedService")
                        .WithMany()
                        .HasForeignKey("DelayedServiceId")
                        .HasConstraintName("fk_erp_prescription_erp_delayed_service_delayed_service_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.FormType", "FormType")
                        .WithMany()
                        .HasForeignKey("FormTypeId")
                        .HasConstraintName("fk_erp_prescription_erp_form_type_form_type_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.PrescriptionState", "PrescriptionState")
                        .WithMany()
                        .HasForeignKey("PrescriptionStateId")
                        .HasConstraintName("fk_erp_prescription_erp_prescription_state_prescription_state_")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.PrescriptionType", "PrescriptionType")
                        .WithMany()
                        .HasForeignKey("PrescriptionTypeId")
                        .HasConstraintName("fk_erp_prescription_erp_prescription_type_prescription_type_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.Smnn", "Smnn")
                        .WithMany()
                        .HasForeignKey("SmnnId")
                        .HasConstraintName("fk_erp_prescription_erp_smnn_smnn_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.Account.Models.Domain.Organization", "Organization")
                        .WithMany()
                        .HasForeignKey("rf_OrganizationId")
                        .HasConstraintName("fk_erp_prescription_organizations_rf_organization_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("CancelReason");

                    b.Navigation("DelayedService");

                    b.Navigation("FormType");

                    b.Navigation("Organization");

                    b.Navigation("PrescriptionState");

                    b.Navigation("PrescriptionType");

                    b.Navigation("Smnn");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Release", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.CancelReason", "CancelReason")
                        .WithMany()
                        .HasForeignKey("CancelReasonId")
                        .HasConstraintName("fk_erp_release_erp_cancel_reason_cancel_reason_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.Esklp", "Esklp")
                        .WithMany()
                        .HasForeignKey("EsklpId")
                        .HasConstraintName("fk_erp_release_erp_esklp_esklp_id");

                    b.HasOne("MinoLor.Account.Models.Domain.FrmrMedicalStaffPost", "FrmrMedicalStaffPost")
                        .WithMany()
                        .HasForeignKey("FrmrMedicalStaffPostId")
                        .HasConstraintName("fk_erp_release_frmr_medical_staff_posts_frmr_medical_staff_pos")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.ERP.DAL.Entities.Nsi.Nomenclature", "Nomenclature")
                        .WithMany()
                        .HasForeignKey("NomenclatureId")
                        .HasConstraintName("fk_erp_release_erp_nomenclature_nomenclature_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Prescription", "Prescription")
                        .WithMany("Releases")
                        .HasForeignKey("PrescriptionId")
                        .HasConstraintName("fk_erp_release_erp_prescription_prescription_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("MinoLor.Account.Models.Domain.User", "User")
                        .WithMany()
                        .HasForeignKey("UserId")
                        .HasConstraintName("fk_erp_release_users_user_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("CancelReason");

                    b.Navigation("Esklp");

                    b.Navigation("FrmrMedicalStaffPost");

                    b.Navigation("Nomenclature");

                    b.Navigation("Prescription");

                    b.Navigation("User");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Semd", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.Prescription", "Prescription")
                        .WithMany("Semds")
                        .HasForeignKey("rf_PrescriptionId")
                        .HasConstraintName("fk_erp_semd_erp_prescription_rf_prescription_id");

                    b.HasOne("MinoLor.ERP.DAL.Entities.Release", "Release")
                        .WithMany()
                        .HasForeignKey("rf_ReleaseId")
                        .HasConstraintName("fk_erp_semd_erp_release_rf_release_id");

                    b.Navigation("Prescription");

                    b.Navigation("Release");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.SemdSignature", b =>
                {
                    b.HasOne("MinoLor.ERP.DAL.Entities.Semd", null)
                        .WithMany("Signatures")
                        .HasForeignKey("SemdId")
                        .HasConstraintName("fk_erp_semd_signature_erp_semd_semd_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("MinoLor.Account.Models.Domain.User", b =>
                {
                    b.Navigation("UserFrmrMedicalStaffPosts");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Prescription", b =>
                {
                    b.Navigation("Releases");

                    b.Navigation("Semds");
                });

            modelBuilder.Entity("MinoLor.ERP.DAL.Entities.Semd", b =>
                {
                    b.Navigation("Signatures");
                });
#pragma warning restore 612, 618
        }
    }
}
