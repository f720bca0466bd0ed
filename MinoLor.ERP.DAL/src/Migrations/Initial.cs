/*
 * Builds the whole starting PostgreSQL schema through an Entity Framework Core migration. It
 * covers lookup tables with validity date ranges, medicine catalogues, organizations, users with
 * their roles, claims, logins and tokens, and the prescription, release, erp_semd and signature
 * tables that link them. Up first creates the tables, ordered so that every table a foreign key
 * names already exists. It then seeds four lookup tables with fixed ids and finally adds indexes
 * on foreign-key columns and on the columns that must be unique. Down drops all 26 tables again,
 * each dependent table before the table it references, so any table added to one method needs a
 * matching step in the other.
 */
namespace MinoLor.ERP.DAL.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;


	public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up runs in three phases, and their order matters: tables, then seed rows (which need
            // their tables), then indexes. Within the tables, the first eleven, from
            // erp_cancel_reason to roles, declare no foreign keys, so their order among themselves
            // is free. Everything from erp_esklp on must come after the tables it points at,
            // because each ForeignKey is emitted inside the CREATE TABLE statement and PostgreSQL
            // rejects a reference to a table that does not exist yet. erp_cancel_reason is
            // referenced from both erp_prescription and erp_release.
            migrationBuilder.CreateTable(
                name: "erp_cancel_reason",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование")
                },
                constraints: table =>
                {
                    // The id column above uses the Npgsql IdentityByDefaultColumn strategy, which
                    // makes it GENERATED BY DEFAULT AS IDENTITY. An insert that omits id gets the
                    // next generated number, while an insert that supplies id keeps the given
                    // number, which is what the InsertData calls further down do. The same pattern
                    // is used for every integer id in this migration.
                    table.PrimaryKey("pk_erp_cancel_reason", x => x.id);
                },
                comment: "Причина аннулирования");

            // Same code, date_begin, date_end and name layout as erp_cancel_reason, plus a
            // free-text description. In the seed rows, description carries the long text and name
            // a short label. erp_prescription.delayed_service_id points here without a delete
            // action, so a row still used by any prescription cannot be deleted.
            migrationBuilder.CreateTable(
                name: "erp_delayed_service",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    description = table.Column<string>(type: "text", nullable: true, comment: "Описание"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование")
                },
                constraints: table =>
                {
                    // Keys, foreign keys and most indexes in this migration use snake_case names
                    // with pk_, fk_ and ix_ prefixes followed by the table and column. New
                    // constraints should follow the same shape so that generated and hand-written
                    // names stay consistent.
                    table.PrimaryKey("pk_erp_delayed_service", x => x.id);
                },
                comment: "Отсроченное обслуживание");

            // Seeded below with eight rows. erp_prescription.form_type_id is required and cascades
            // on delete, so deleting a form type deletes every prescription of that form. Through
            // erp_release's own cascade, it also deletes their releases. The whole delete fails
            // instead if any erp_semd row still points at one of those prescriptions or releases,
            // because those keys have no delete action.
            migrationBuilder.CreateTable(
                name: "erp_form_type",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование")
                },
                constraints: table =>
                {
                    // date_begin and date_end are non-nullable in all these lookup tables, so
                    // every insert must give both. The seed data gives each entry the same early
                    // start and far-future end, so every seeded row has the same validity window.
                    table.PrimaryKey("pk_erp_form_type", x => x.id);
                },
                comment: "Тип формы рецепта");

            // Seeded below with six rows. erp_prescription.prescription_state_id is required and
            // cascades, so deleting a state row has the same chain as deleting a form type: its
            // prescriptions go, then their releases, unless erp_semd rows block the delete.
            migrationBuilder.CreateTable(
                name: "erp_prescription_state",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование")
                },
                constraints: table =>
                {
                    // The primary key is the only constraint here. code has no unique index, so
                    // nothing in the database stops two state rows from sharing a code.
                    table.PrimaryKey("pk_erp_prescription_state", x => x.id);
                },
                comment: "Статус рецепта");

            // Unlike the other four code/name lookup tables, erp_prescription_type gets no seed
            // rows, so it starts empty. Its key in erp_prescription is nullable, so prescriptions
            // can be stored while this table has no rows at all.
            migrationBuilder.CreateTable(
                name: "erp_prescription_type",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование")
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_erp_prescription_type", x => x.id);
                },
                comment: "Тип назначений рецепта");

            // No foreign key points into erp_region and none leave it. erp_prescription.okato_code
            // is plain text with no constraint to this table, so matching a prescription to a
            // region is left to queries. code_fnsi is the one non-nullable code column; the OKATO,
            // FNS and other codes are nullable text.
            migrationBuilder.CreateTable(
                name: "erp_region",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code_fns = table.Column<string>(type: "text", nullable: true, comment: "Код ФНС"),
                    code_fnsi = table.Column<int>(type: "integer", nullable: false, comment: "Код Фед. НСИ"),
                    code_okato = table.Column<string>(type: "text", nullable: true, comment: "Код региона по ОКАТО"),
                    code_okato_5 = table.Column<string>(type: "text", nullable: true, comment: "Код OKATO_5"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    fed = table.Column<string>(type: "text", nullable: true, comment: "Федеральный округ"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Название субъекта"),
                    synonym = table.Column<string>(type: "text", nullable: true, comment: "Синоним")
                },
                constraints: table =>
                {
                    // Because nothing depends on erp_region, Down can drop it at any point, and it
                    // drops it second.
                    table.PrimaryKey("pk_erp_region", x => x.id);
                },
                comment: "Субьект РФ");

            // Catalogue rows carrying classification codes and standardised dose and form text.
            // ix_erp_smnn_code makes code unique, but code is nullable, so several rows with a
            // null code are allowed. essential_medicines and narcotic_psychotropic are nullable
            // booleans, so each can be true, false or unset, and queries must treat null as a
            // third case.
            migrationBuilder.CreateTable(
                name: "erp_smnn",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    atc_code = table.Column<string>(type: "text", nullable: true, comment: "Код АТХ"),
                    atc_name = table.Column<string>(type: "text", nullable: true, comment: "Наименование АТХ"),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    essential_medicines = table.Column<bool>(type: "boolean", nullable: true, comment: "ЖНВЛП"),
                    ftg_name = table.Column<string>(type: "text", nullable: true, comment: "Наименование ФТГ"),
                    ktru_code = table.Column<string>(type: "text", nullable: true, comment: "Код КТРУ"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование"),
                    narcotic_psychotropic = table.Column<bool>(type: "boolean", nullable: true, comment: "Наличие психотропных веществ"),
                    okei_code = table.Column<string>(type: "text", nullable: true, comment: "Код ОКЕИ"),
                    okpd2code = table.Column<string>(type: "text", nullable: true, comment: "Код ОКПД2"),
                    standard_doze = table.Column<string>(type: "text", nullable: true, comment: "Стандартизованная доза"),
                    standard_form = table.Column<string>(type: "text", nullable: true, comment: "Стандартизованная ЛФ")
                },
                constraints: table =>
                {
                    // Two tables refer to erp_smnn with different delete rules: erp_prescription
                    // cascades, erp_esklp has no action. Deleting an smnn row therefore removes
                    // its prescriptions, but the delete is refused while any erp_esklp row still
                    // points at it.
                    table.PrimaryKey("pk_erp_smnn", x => x.id);
                },
                comment: "СМНН");

            // frmr_medical_staff_posts carries no table or column comments, unlike the erp_
            // tables. code is a non-nullable integer without a unique index, so two posts may
            // share a code. Both user_frmr_medical_staff_posts and erp_release reference it with
            // cascade, so deleting a post removes its user links and every release recorded under
            // that post.
            migrationBuilder.CreateTable(
                name: "frmr_medical_staff_posts",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<int>(type: "integer", nullable: false),
                    name = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key on id is the only constraint. Deleting a post row also
                    // cascades into erp_release, so that delete fails if an erp_semd row
                    // references one of those releases.
                    table.PrimaryKey("pk_frmr_medical_staff_posts", x => x.id);
                });

            // Holds only an id and a nullable code. It groups erp_nomenclature rows, which are
            // deleted with their handbook through the cascade defined on erp_nomenclature.
            migrationBuilder.CreateTable(
                name: "nomenclature_handbooks",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код")
                },
                constraints: table =>
                {
                    // code has no unique index, so two handbook rows may carry the same code. Rows
                    // are told apart only by id.
                    table.PrimaryKey("pk_nomenclature_handbooks", x => x.id);
                },
                comment: "Справочники номенклатур");

            // All four identifying text columns are nullable and none has a unique index, so the
            // database accepts duplicate or missing inn, ogrn and federal_oid values. erp_log,
            // erp_prescription and users reference this table.
            migrationBuilder.CreateTable(
                name: "organizations",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    federal_oid = table.Column<string>(type: "text", nullable: true),
                    inn = table.Column<string>(type: "text", nullable: true),
                    name = table.Column<string>(type: "text", nullable: true),
                    ogrn = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Deleting an organization cascades to its erp_prescription rows through
                    // rf_organization_id. The foreign keys from users and erp_log have no delete
                    // action, so the delete fails while any user or log row still references the
                    // organization.
                    table.PrimaryKey("pk_organizations", x => x.id);
                });

            // id is text with no value generation, so every insert must supply its own key. name
            // and normalized_name are character varying(256), so PostgreSQL rejects longer values.
            // Uniqueness is enforced on normalized_name by RoleNameIndex below, not on name.
            migrationBuilder.CreateTable(
                name: "roles",
                columns: table => new
                {
                    id = table.Column<string>(type: "text", nullable: false),
                    concurrency_stamp = table.Column<string>(type: "text", nullable: true),
                    name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    normalized_name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    // roles is referenced by role_claims and user_roles, both with cascade, so
                    // deleting a role removes its claims and all user-role links.
                    table.PrimaryKey("pk_roles", x => x.id);
                });

            // An erp_esklp row can point at one erp_smnn row through smnn_id, which is nullable,
            // so a row may have no smnn link. code is made unique by ix_erp_esklp_code below, with
            // the same allowance for several null codes. units_count is stored as text, not a
            // number.
            migrationBuilder.CreateTable(
                name: "erp_esklp",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    smnn_id = table.Column<int>(type: "integer", nullable: true, comment: "СМНН"),
                    code = table.Column<string>(type: "text", nullable: true, comment: "Код"),
                    country = table.Column<string>(type: "text", nullable: true, comment: "Страна производитель"),
                    date_begin = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата начала"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    essential_medicines = table.Column<bool>(type: "boolean", nullable: true, comment: "ЖНВЛП"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Наименование"),
                    narcotic_psychotropic = table.Column<bool>(type: "boolean", nullable: true, comment: "Наличие психотропных веществ"),
                    normalized_dosage = table.Column<string>(type: "text", nullable: true, comment: "Нормализованная дозировка"),
                    producer_name = table.Column<string>(type: "text", nullable: true, comment: "Наименование производителя"),
                    standard_doze = table.Column<string>(type: "text", nullable: true, comment: "Стандартизованная доза"),
                    standard_form = table.Column<string>(type: "text", nullable: true, comment: "Стандартизованная ЛФ"),
                    standard_inn = table.Column<string>(type: "text", nullable: true, comment: "Стандартизованное МНН"),
                    trade_name = table.Column<string>(type: "text", nullable: true, comment: "Торговое наименование"),
                    unit_name = table.Column<string>(type: "text", nullable: true, comment: "Потребительсая единица"),
                    units_count = table.Column<string>(type: "text", nullable: true, comment: "Кол-во ед. в упаковке")
                },
                constraints: table =>
                {
                    // The primary key is on id; the code column's uniqueness comes from a separate
                    // index created later in Up.
                    table.PrimaryKey("pk_erp_esklp", x => x.id);
                    // No onDelete is given, so the migration uses NoAction. A null smnn_id is
                    // never checked, but a non-null one must match an erp_smnn id. The referenced
                    // smnn row cannot be deleted while this row points at it.
                    table.ForeignKey(
                        name: "fk_erp_esklp_erp_smnn_smnn_id",
                        column: x => x.smnn_id,
                        principalTable: "erp_smnn",
                        principalColumn: "id");
                },
                comment: "Лекарственный прерарат ЕСКЛП");

            // Unlike most catalogue tables here, code and name are non-nullable, so every row must
            // carry both. nomenclature_handbook_id is required, so each row belongs to exactly one
            // handbook.
            migrationBuilder.CreateTable(
                name: "erp_nomenclature",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    nomenclature_handbook_id = table.Column<int>(type: "integer", nullable: false, comment: "Организация"),
                    code = table.Column<string>(type: "text", nullable: false, comment: "Код"),
                    name = table.Column<string>(type: "text", nullable: false, comment: "Наименование")
                },
                constraints: table =>
                {
                    // erp_nomenclature has no date_begin or date_end columns, so its rows carry no
                    // validity window, unlike the erp_ lookup tables.
                    table.PrimaryKey("pk_erp_nomenclature", x => x.id);
                    // Cascades from the handbook, so deleting a handbook deletes its nomenclature
                    // rows. erp_release.nomenclature_id references those rows with no delete
                    // action, so the cascade fails if any release uses one of them. The constraint
                    // name stays under PostgreSQL's 63-byte identifier limit.
                    table.ForeignKey(
                        name: "fk_erp_nomenclature_nomenclature_handbooks_nomenclature_handbo",
                        column: x => x.nomenclature_handbook_id,
                        principalTable: "nomenclature_handbooks",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                },
                comment: "Лекарственный препарат организации");

            // Each row stores one request and its response as text, with a required
            // create_date_time. The foreign key below is on organization_id, which is nullable, so
            // a log row can be written without an organization link.
            migrationBuilder.CreateTable(
                name: "erp_log",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    organization_id = table.Column<int>(type: "integer", nullable: true),
                    create_date_time = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата и время"),
                    organisation_id = table.Column<int>(type: "integer", nullable: false, comment: "Организация"),
                    request = table.Column<string>(type: "text", nullable: true, comment: "Запрос"),
                    response = table.Column<string>(type: "text", nullable: true, comment: "Ответ")
                },
                constraints: table =>
                {
                    // No index is created on create_date_time, so time-range queries over this
                    // table scan it unless an index is added in a later migration.
                    table.PrimaryKey("pk_erp_log", x => x.id);
                    // NoAction on delete, so an organization that still has log rows pointing at
                    // it through organization_id cannot be deleted.
                    table.ForeignKey(
                        name: "fk_erp_log_organizations_organization_id",
                        column: x => x.organization_id,
                        principalTable: "organizations",
                        principalColumn: "id");
                },
                comment: "Логи запросов");

            // Central table of the schema. Seven foreign keys leave it: four required ones (form
            // type, state, organization, smnn) that cascade, and three optional ones (cancel
            // reason, delayed service, prescription type) without a delete action. Eight text
            // columns are non-nullable (okato_code, the three patient name and SNILS fields,
            // precondition, prescription_name, signa, software_name), so an insert missing any of
            // them fails. guid is required and made unique below. number_dose is real, which keeps
            // only about six to seven significant digits.
            migrationBuilder.CreateTable(
                name: "erp_prescription",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    cancel_reason_id = table.Column<int>(type: "integer", nullable: true, comment: "Причина отмены"),
                    delayed_service_id = table.Column<int>(type: "integer", nullable: true, comment: "Отложенное обслуживание"),
                    form_type_id = table.Column<int>(type: "integer", nullable: false, comment: "Тип формы"),
                    prescription_state_id = table.Column<int>(type: "integer", nullable: false, comment: "Статус"),
                    prescription_type_id = table.Column<int>(type: "integer", nullable: true, comment: "Тип назначения"),
                    rf_organization_id = table.Column<int>(type: "integer", nullable: false, comment: "Организация"),
                    smnn_id = table.Column<int>(type: "integer", nullable: false, comment: "Назначенный узел ЕСКЛП/КТРУ/Спец. питания"),
                    cancel_doctor_phone = table.Column<string>(type: "text", nullable: true, comment: "Телефон отменившего"),
                    cancel_doctor_snils = table.Column<string>(type: "text", nullable: true, comment: "СНИЛС отменившего"),
                    cancel_reason_string = table.Column<string>(type: "text", nullable: true, comment: "Причина отмены врачом"),
                    commission_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true, comment: "Дата врачебной комиссии"),
                    commission_number = table.Column<string>(type: "text", nullable: true, comment: "Номер врачебной комиссии"),
                    date_cancel = table.Column<DateTime>(type: "timestamp without time zone", nullable: true, comment: "Дата отмены"),
                    date_end = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата окончания"),
                    date_prescription = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата выписки"),
                    dispence_period = table.Column<string>(type: "text", nullable: true, comment: "Периодичность отпуска"),
                    doctor_name = table.Column<string>(type: "text", nullable: true, comment: "Имя выписавшего"),
                    doctor_patronymic = table.Column<string>(type: "text", nullable: true, comment: "Отчество выписавшего"),
                    doctor_phone = table.Column<string>(type: "text", nullable: true, comment: "Телефон выписавшего"),
                    doctor_snils = table.Column<string>(type: "text", nullable: true, comment: "СНИЛС выписавшего"),
                    doctor_surname = table.Column<string>(type: "text", nullable: true, comment: "Фамилия выписавшего"),
                    guid = table.Column<Guid>(type: "uuid", nullable: false, comment: "Идентификатор в системе-источнике"),
                    is_chronic = table.Column<bool>(type: "boolean", nullable: true, comment: "Хроническое заболевание"),
                    is_paper = table.Column<bool>(type: "boolean", nullable: false, comment: "Бумажный"),
                    is_sended = table.Column<bool>(type: "boolean", nullable: false, comment: "Отправлен на смежную платформу"),
                    is_trn = table.Column<bool>(type: "boolean", nullable: true, comment: "Выписка по торговому наименованию"),
                    latin_dosage_form = table.Column<string>(type: "text", nullable: true, comment: "Латинское наименование ЛФ"),
                    latin_prescription_name = table.Column<string>(type: "text", nullable: true, comment: "Латинское наименование ЛП"),
                    mkb_code = table.Column<string>(type: "text", nullable: true, comment: "Диагноз пациента"),
                    number = table.Column<string>(type: "text", nullable: true, comment: "Номер"),
                    number_dose = table.Column<float>(type: "real", nullable: false, comment: "Количество единиц"),
                    okato_code = table.Column<string>(type: "text", nullable: false, comment: "Код субьекта РФ по ОКАТО"),
                    patient_birthday = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата рождения пациента"),
                    patient_local_id = table.Column<string>(type: "text", nullable: true, comment: "Идентификатор пациента в системе источнике"),
                    patient_m_phone = table.Column<string>(type: "text", nullable: true, comment: "Номер телефона пациента"),
                    patient_name = table.Column<string>(type: "text", nullable: false, comment: "Имя пациента"),
                    patient_patronymic = table.Column<string>(type: "text", nullable: true, comment: "Отчество пациента"),
                    patient_snils = table.Column<string>(type: "text", nullable: false, comment: "СНИЛС пациента"),
                    patient_surname = table.Column<string>(type: "text", nullable: false, comment: "Фамилия пациента"),
                    precondition = table.Column<string>(type: "text", nullable: false, comment: "Особые указания"),
                    prescribed_medication_guid = table.Column<Guid>(type: "uuid", nullable: true, comment: "Назначение"),
                    prescription_name = table.Column<string>(type: "text", nullable: false, comment: "Назначено"),
                    representative_m_phone = table.Column<string>(type: "text", nullable: true, comment: "Телефон представителя"),
                    representative_snils = table.Column<string>(type: "text", nullable: true, comment: "СНИЛС представителя"),
                    scheme_uid = table.Column<Guid>(type: "uuid", nullable: false, comment: "ТАП"),
                    series = table.Column<string>(type: "text", nullable: true, comment: "Серия"),
                    signa = table.Column<string>(type: "text", nullable: false, comment: "Схема приёма"),
                    software_name = table.Column<string>(type: "text", nullable: false, comment: "Наименование источника данных"),
                    tag = table.Column<string>(type: "text", nullable: true, comment: "Доп. информация")
                },
                constraints: table =>
                {
                    // Beyond the primary key, uniqueness of a prescription comes from
                    // ix_erp_prescription_guid, which rejects a second row with the same guid.
                    table.PrimaryKey("pk_erp_prescription", x => x.id);
                    // Optional link with NoAction: a null cancel_reason_id is allowed, and a
                    // cancel reason row cannot be deleted while any prescription points at it.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_cancel_reason_cancel_reason_id",
                        column: x => x.cancel_reason_id,
                        principalTable: "erp_cancel_reason",
                        principalColumn: "id");
                    // Same rule as the cancel reason key: nullable, unchecked when null, and it
                    // blocks deleting a delayed service row that is still in use.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_delayed_service_delayed_service_id",
                        column: x => x.delayed_service_id,
                        principalTable: "erp_delayed_service",
                        principalColumn: "id");
                    // Required and cascading. Deleting an erp_form_type row deletes every
                    // prescription of that form, and the chain continues into erp_release.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_form_type_form_type_id",
                        column: x => x.form_type_id,
                        principalTable: "erp_form_type",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascades the same way from erp_prescription_state. The constraint name stays
                    // under PostgreSQL's 63-byte identifier limit, as several generated names here
                    // do.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_prescription_state_prescription_state_",
                        column: x => x.prescription_state_id,
                        principalTable: "erp_prescription_state",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Optional link without a delete action, matching the nullable
                    // prescription_type_id column.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_prescription_type_prescription_type_id",
                        column: x => x.prescription_type_id,
                        principalTable: "erp_prescription_type",
                        principalColumn: "id");
                    // Required and cascading. Removing an erp_smnn row removes the prescriptions
                    // that name it, unless erp_semd rows referencing those prescriptions or their
                    // releases block the delete.
                    table.ForeignKey(
                        name: "fk_erp_prescription_erp_smnn_smnn_id",
                        column: x => x.smnn_id,
                        principalTable: "erp_smnn",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // rf_organization_id is required and cascades. This is the only cascading path
                    // from organizations; the users and erp_log keys block the delete instead.
                    table.ForeignKey(
                        name: "fk_erp_prescription_organizations_rf_organization_id",
                        column: x => x.rf_organization_id,
                        principalTable: "organizations",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                },
                comment: "Рецепт");

            // id is text and not generated, so the caller supplies each user's key. email,
            // normalized_email, user_name and normalized_user_name are limited to 256 characters.
            // lockout_end is the only column here stored as timestamp with time zone, mapped from
            // DateTimeOffset; every other timestamp in the schema is without time zone.
            // organization_id is nullable, so a user may have no organization.
            migrationBuilder.CreateTable(
                name: "users",
                columns: table => new
                {
                    id = table.Column<string>(type: "text", nullable: false),
                    organization_id = table.Column<int>(type: "integer", nullable: true),
                    access_failed_count = table.Column<int>(type: "integer", nullable: false),
                    concurrency_stamp = table.Column<string>(type: "text", nullable: true),
                    email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    email_confirmed = table.Column<bool>(type: "boolean", nullable: false),
                    lockout_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    lockout_end = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: true),
                    name = table.Column<string>(type: "text", nullable: true),
                    normalized_email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    normalized_user_name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    password_hash = table.Column<string>(type: "text", nullable: true),
                    patronymic = table.Column<string>(type: "text", nullable: true),
                    phone_number = table.Column<string>(type: "text", nullable: true),
                    phone_number_confirmed = table.Column<bool>(type: "boolean", nullable: false),
                    security_stamp = table.Column<string>(type: "text", nullable: true),
                    snils = table.Column<string>(type: "text", nullable: true),
                    surname = table.Column<string>(type: "text", nullable: true),
                    two_factor_enabled = table.Column<bool>(type: "boolean", nullable: false),
                    user_name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    // Users are referenced by erp_release, scanner_settings and all four user_
                    // link tables. All of them cascade except scanner_settings.
                    table.PrimaryKey("pk_users", x => x.id);
                    // No delete action, so an organization cannot be deleted while any user still
                    // has its id in organization_id.
                    table.ForeignKey(
                        name: "fk_users_organizations_organization_id",
                        column: x => x.organization_id,
                        principalTable: "organizations",
                        principalColumn: "id");
                });

            // Several claims can belong to one role, and nothing makes a claim_type and
            // claim_value pair unique. role_id is required.
            migrationBuilder.CreateTable(
                name: "role_claims",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    claim_type = table.Column<string>(type: "text", nullable: true),
                    claim_value = table.Column<string>(type: "text", nullable: true),
                    role_id = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The integer id is generated by identity, so claim rows need no
                    // caller-supplied key, unlike roles and users.
                    table.PrimaryKey("pk_role_claims", x => x.id);
                    // Cascades from roles, so deleting a role deletes all its claims.
                    table.ForeignKey(
                        name: "fk_role_claims_roles_role_id",
                        column: x => x.role_id,
                        principalTable: "roles",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One row records a dispense or cancellation against a prescription. prescription_id,
            // user_id and frmr_medical_staff_post_id are required and cascade; cancel_reason_id,
            // esklp_id and nomenclature_id are optional and have no delete action. count and price
            // are real, so values keep only about six to seven significant digits. local_uid is
            // required and made unique below.
            migrationBuilder.CreateTable(
                name: "erp_release",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    cancel_reason_id = table.Column<int>(type: "integer", nullable: true, comment: "Причина аннулирования по ФС"),
                    esklp_id = table.Column<int>(type: "integer", nullable: true, comment: "Отпущенный ЛП (ЕСКЛП)"),
                    frmr_medical_staff_post_id = table.Column<int>(type: "integer", nullable: false, comment: "Должность фармацевта"),
                    nomenclature_id = table.Column<int>(type: "integer", nullable: true, comment: "Номенклатура"),
                    prescription_id = table.Column<int>(type: "integer", nullable: false, comment: "Рецепт"),
                    user_id = table.Column<string>(type: "text", nullable: false, comment: "Идентификатор отпустившего рецепт"),
                    cancel_reason_text = table.Column<string>(type: "text", nullable: true, comment: "Причина аннулирования"),
                    count = table.Column<float>(type: "real", nullable: false, comment: "Отпущенное количество"),
                    date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата отпуска/отмены"),
                    is_partial_dispense = table.Column<bool>(type: "boolean", nullable: false, comment: "Частичный отпуск"),
                    local_uid = table.Column<Guid>(type: "uuid", nullable: false, comment: "Идентификатор в системе-источнике"),
                    price = table.Column<float>(type: "real", nullable: false, comment: "Цена"),
                    signa = table.Column<string>(type: "text", nullable: true, comment: "Схема приёма"),
                    software = table.Column<string>(type: "text", nullable: true, comment: "Наименование источника данных"),
                    is_erx_sended = table.Column<bool>(type: "boolean", nullable: false, comment: "Выгруженный в eRx")
                },
                constraints: table =>
                {
                    // A release row can be reached by cascade from prescriptions, users and staff
                    // posts. Any of those deletes also removes it, unless an erp_semd row
                    // references it.
                    table.PrimaryKey("pk_erp_release", x => x.id);
                    // Points at the same erp_cancel_reason table that erp_prescription uses, so a
                    // cancel reason row is blocked from deletion by either table.
                    table.ForeignKey(
                        name: "fk_erp_release_erp_cancel_reason_cancel_reason_id",
                        column: x => x.cancel_reason_id,
                        principalTable: "erp_cancel_reason",
                        principalColumn: "id");
                    // Optional link to erp_esklp with NoAction, so an esklp row used by any
                    // release cannot be deleted.
                    table.ForeignKey(
                        name: "fk_erp_release_erp_esklp_esklp_id",
                        column: x => x.esklp_id,
                        principalTable: "erp_esklp",
                        principalColumn: "id");
                    // Optional link to erp_nomenclature with NoAction. This is also what stops a
                    // handbook delete from cascading through a nomenclature row that a release
                    // still uses.
                    table.ForeignKey(
                        name: "fk_erp_release_erp_nomenclature_nomenclature_id",
                        column: x => x.nomenclature_id,
                        principalTable: "erp_nomenclature",
                        principalColumn: "id");
                    // Required and cascading: deleting a prescription deletes all its releases.
                    // Deleting a release is itself blocked by any erp_semd row that points at it.
                    table.ForeignKey(
                        name: "fk_erp_release_erp_prescription_prescription_id",
                        column: x => x.prescription_id,
                        principalTable: "erp_prescription",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Required and cascading from frmr_medical_staff_posts. The name stays under
                    // PostgreSQL's 63-byte identifier limit.
                    table.ForeignKey(
                        name: "fk_erp_release_frmr_medical_staff_posts_frmr_medical_staff_pos",
                        column: x => x.frmr_medical_staff_post_id,
                        principalTable: "frmr_medical_staff_posts",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Required and cascading from users, so deleting a user removes every release
                    // that user recorded.
                    table.ForeignKey(
                        name: "fk_erp_release_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                },
                comment: "Отпуск рецепта");

            // user_id is nullable and not unique, so a user can have several settings rows and a
            // row can belong to no user. data holds free text, and active is a required flag.
            migrationBuilder.CreateTable(
                name: "scanner_settings",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    user_id = table.Column<string>(type: "text", nullable: true),
                    active = table.Column<bool>(type: "boolean", nullable: false),
                    data = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The integer key is generated by identity, and no other column in
                    // scanner_settings is constrained to be unique.
                    table.PrimaryKey("pk_scanner_settings", x => x.id);
                    // This is the only key from a user-owned table with no delete action. A user
                    // with scanner settings cannot be deleted until those rows are removed or
                    // their user_id is set to null.
                    table.ForeignKey(
                        name: "fk_scanner_settings_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id");
                });

            // Same shape as role_claims, but keyed to users: several claims per user, with no
            // uniqueness on type and value.
            migrationBuilder.CreateTable(
                name: "user_claims",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    claim_type = table.Column<string>(type: "text", nullable: true),
                    claim_value = table.Column<string>(type: "text", nullable: true),
                    user_id = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The integer key is generated by identity, so claim rows need no
                    // caller-supplied key.
                    table.PrimaryKey("pk_user_claims", x => x.id);
                    // Cascades from users, so a user's claims go with the user.
                    table.ForeignKey(
                        name: "fk_user_claims_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Pure link table between users and staff posts with no surrogate id. Its key is the
            // pair of foreign keys.
            migrationBuilder.CreateTable(
                name: "user_frmr_medical_staff_posts",
                columns: table => new
                {
                    user_id = table.Column<string>(type: "text", nullable: false),
                    frmr_medical_staff_post_id = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key makes each user and post pair unique, so linking the same
                    // post to the same user twice is rejected. Because user_id leads the key, its
                    // index serves lookups by user; lookups by post use the separate index created
                    // near the end of Up.
                    table.PrimaryKey("pk_user_frmr_medical_staff_posts", x => new { x.user_id, x.frmr_medical_staff_post_id });
                    // Cascades from the post side, so deleting a post removes all its user links.
                    table.ForeignKey(
                        name: "fk_user_frmr_medical_staff_posts_frmr_medical_staff_posts_frmr",
                        column: x => x.frmr_medical_staff_post_id,
                        principalTable: "frmr_medical_staff_posts",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascades from the user side, so deleting a user removes all of that user's
                    // post links.
                    table.ForeignKey(
                        name: "fk_user_frmr_medical_staff_posts_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Maps an external login to a user. user_id is not part of the key, so one user can
            // hold several logins.
            migrationBuilder.CreateTable(
                name: "user_logins",
                columns: table => new
                {
                    login_provider = table.Column<string>(type: "text", nullable: false),
                    provider_key = table.Column<string>(type: "text", nullable: false),
                    provider_display_name = table.Column<string>(type: "text", nullable: true),
                    user_id = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The key is (login_provider, provider_key), so one provider key can belong to
                    // only one user. A second user claiming the same pair is rejected, while the
                    // same key under a different provider is allowed.
                    table.PrimaryKey("pk_user_logins", x => new { x.login_provider, x.provider_key });
                    // Cascades from users. Lookups by user go through ix_user_logins_user_id,
                    // since user_id is not in this table's key.
                    table.ForeignKey(
                        name: "fk_user_logins_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Link table between users and roles, keyed by the pair.
            migrationBuilder.CreateTable(
                name: "user_roles",
                columns: table => new
                {
                    user_id = table.Column<string>(type: "text", nullable: false),
                    role_id = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Prevents assigning the same role to the same user twice. With user_id
                    // leading the key, role-based lookups rely on ix_user_roles_role_id below.
                    table.PrimaryKey("pk_user_roles", x => new { x.user_id, x.role_id });
                    // Cascades from roles, so deleting a role unassigns it from every user.
                    table.ForeignKey(
                        name: "fk_user_roles_roles_role_id",
                        column: x => x.role_id,
                        principalTable: "roles",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascades from users, so deleting a user drops all of that user's role
                    // assignments.
                    table.ForeignKey(
                        name: "fk_user_roles_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One row per user, provider and token name. value is the only nullable column.
            migrationBuilder.CreateTable(
                name: "user_tokens",
                columns: table => new
                {
                    user_id = table.Column<string>(type: "text", nullable: false),
                    login_provider = table.Column<string>(type: "text", nullable: false),
                    name = table.Column<string>(type: "text", nullable: false),
                    value = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // user_id leads the three-column key, so its index already serves lookups by
                    // user, and Up creates no extra index for user_tokens.
                    table.PrimaryKey("pk_user_tokens", x => new { x.user_id, x.login_provider, x.name });
                    // Cascades from users, so a user's tokens are deleted with the user.
                    table.ForeignKey(
                        name: "fk_user_tokens_users_user_id",
                        column: x => x.user_id,
                        principalTable: "users",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Both rf_prescription_id and rf_release_id are nullable and there is no check
            // constraint, so the database accepts a row linked to a prescription, a release, both
            // or neither. version is a required integer, while state and state_time_stamp are
            // optional. local_uid is required and made unique below.
            migrationBuilder.CreateTable(
                name: "erp_semd",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    rf_prescription_id = table.Column<int>(type: "integer", nullable: true, comment: "Рецепт"),
                    rf_release_id = table.Column<int>(type: "integer", nullable: true, comment: "Отпуск"),
                    creation_date_time = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата и время создания"),
                    data = table.Column<string>(type: "text", nullable: false, comment: "Данные СЭМД"),
                    department_name = table.Column<string>(type: "text", nullable: false, comment: "Наименование подразделения СЭМД"),
                    department_oid = table.Column<string>(type: "text", nullable: false, comment: "OID подразделения СЭМД"),
                    federal_reg_number = table.Column<string>(type: "text", nullable: true, comment: "Регистрационный номер рецепта в ФРЭМД"),
                    local_uid = table.Column<Guid>(type: "uuid", nullable: false, comment: "Идентификатор в системе-источнике"),
                    org_signature = table.Column<string>(type: "text", nullable: false, comment: "Подпись организации"),
                    patient_id = table.Column<string>(type: "text", nullable: false, comment: "Идентификатор пациента в системе источнике"),
                    state = table.Column<int>(type: "integer", nullable: true, comment: "Статус регистрации рецепта в РЭМД"),
                    state_time_stamp = table.Column<DateTime>(type: "timestamp without time zone", nullable: true, comment: "Дата установления статуса"),
                    version = table.Column<int>(type: "integer", nullable: false, comment: "Версия СЭМДа")
                },
                constraints: table =>
                {
                    // Besides the primary key, each row is kept unique by its local_uid through
                    // the ix_erp_semd_local_uid index.
                    table.PrimaryKey("pk_erp_semd", x => x.id);
                    // NoAction on delete: a prescription with erp_semd rows cannot be deleted, and
                    // neither can anything whose delete would cascade into it, such as its
                    // organization, smnn, form type or state.
                    table.ForeignKey(
                        name: "fk_erp_semd_erp_prescription_rf_prescription_id",
                        column: x => x.rf_prescription_id,
                        principalTable: "erp_prescription",
                        principalColumn: "id");
                    // NoAction on delete as well, so a release referenced here blocks its own
                    // delete and any cascade from its prescription, user or staff post.
                    table.ForeignKey(
                        name: "fk_erp_semd_erp_release_rf_release_id",
                        column: x => x.rf_release_id,
                        principalTable: "erp_release",
                        principalColumn: "id");
                },
                comment: "Данные СЭМД рецепта/отпуска");

            // Each signature belongs to exactly one erp_semd row, because semd_id is required.
            // There is no unique index on semd_id, so one document can have several signatures.
            // birth_date, data, department_code, position_code, role_code and snils are required;
            // the name parts are optional.
            migrationBuilder.CreateTable(
                name: "erp_semd_signature",
                columns: table => new
                {
                    id = table.Column<int>(type: "integer", nullable: false, comment: "Идентификатор")
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    birth_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, comment: "Дата рождения подписанта"),
                    data = table.Column<string>(type: "text", nullable: false, comment: "Данные подписи"),
                    department_code = table.Column<string>(type: "text", nullable: false, comment: "OID подразделения сотрудника"),
                    name = table.Column<string>(type: "text", nullable: true, comment: "Имя подписанта"),
                    patronymic = table.Column<string>(type: "text", nullable: true, comment: "Отчество подписанта"),
                    position_code = table.Column<string>(type: "text", nullable: false, comment: "Должность подписанта"),
                    role_code = table.Column<string>(type: "text", nullable: false, comment: "Роль сотрудника"),
                    semd_id = table.Column<int>(type: "integer", nullable: false, comment: "СЭМД"),
                    signer_local_id = table.Column<string>(type: "text", nullable: true, comment: "Подписант в системе-источнике"),
                    snils = table.Column<string>(type: "text", nullable: false, comment: "СНИЛС подписанта"),
                    speciality_code = table.Column<string>(type: "text", nullable: true, comment: "Специальность подписанта"),
                    surname = table.Column<string>(type: "text", nullable: true, comment: "Фамилия подписанта")
                },
                constraints: table =>
                {
                    // Signature rows are found by document through ix_erp_semd_signature_semd_id,
                    // created later in Up.
                    table.PrimaryKey("pk_erp_semd_signature", x => x.id);
                    // Cascades from erp_semd, so deleting a document deletes its signatures. Since
                    // erp_semd itself blocks deletes of prescriptions and releases, this cascade
                    // only runs when an erp_semd row is deleted directly.
                    table.ForeignKey(
                        name: "fk_erp_semd_signature_erp_semd_semd_id",
                        column: x => x.semd_id,
                        principalTable: "erp_semd",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Cascade);
                },
                comment: "Подпись СЭМД");

            // A single row is passed as a one-dimensional object[], while the calls below use
            // object[,] for several rows. Values are matched to columns and columnTypes by
            // position, so all three arrays must list the same columns in the same order. The id
            // is given explicitly, so this row always has id 1.
            migrationBuilder.InsertData(
                table: "erp_cancel_reason",
                columns: new[] { "id", "code", "date_begin", "date_end", "name" },
                columnTypes: new[] { "integer", "text", "timestamp without time zone", "timestamp without time zone", "text" },
                values: new object[] { 1, "1", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Истек срок действия рецепта" });

            // Five rows with ids 1 to 5, each with a code string equal to its id. The name values
            // are short labels and description holds the full wording.
            migrationBuilder.InsertData(
                table: "erp_delayed_service",
                columns: new[] { "id", "code", "date_begin", "date_end", "description", "name" },
                columnTypes: new[] { "integer", "text", "timestamp without time zone", "timestamp without time zone", "text", "text" },
                values: new object[,]
                {
                    { 1, "1", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "рецепт с пометкой «statim» (немедленно) обслуживается в течение одного рабочего дня со дня обращения лица к субъекту розничной торговли", "1 день" },
                    { 2, "2", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "рецепт с пометкой «cito» (срочно) обслуживается в течение двух рабочих дней со дня обращения лица к субъекту розничной торговли", "2 дня" },
                    { 3, "3", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "рецепт на лекарственный препарат, входящий в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение пяти рабочих дней со дня обращения лица к субъекту розничной торговли", "5 дней " },
                    { 4, "4", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "рецепт на лекарственный препарат, отпускаемый бесплатно или со скидкой и не вошедший в минимальный ассортимент лекарственных препаратов для медицинского применения, необходимых для оказания медицинской помощи, обслуживается в течение десяти рабочих дней со дня обращения лица к субъекту розничной торговли", "10 дней" },
                    { 5, "5", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "рецепты на лекарственные препараты, назначаемые по решению врачебной комиссии, обслуживаются в течение пятнадцати рабочих дней со дня обращения лица к субъекту розничной торговли", "15 дней" }
                });

            // Eight rows with ids 1 to 8. Unlike the numeric-string codes of the previous seed,
            // code here holds identifier-like words, so code that looks rows up by code must use
            // these exact strings.
            migrationBuilder.InsertData(
                table: "erp_form_type",
                columns: new[] { "id", "code", "date_begin", "date_end", "name" },
                columnTypes: new[] { "integer", "text", "timestamp without time zone", "timestamp without time zone", "text" },
                values: new object[,]
                {
                    { 1, "PrescribedMedication", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Назначение ЛС" },
                    { 2, "Frm1071U", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 107-1/у – обычный рецепт на ЛП" },
                    { 3, "Frm1071UNP", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "форма 107-1/у-НП – рецепт на наркотические ЛП, | льготный" },
                    { 4, "Frm1481U04", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 148-1/у-04 (л) – льготный рецепт на ЛП" },
                    { 5, "Frm1481U88", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 148-1/у-88 – рецепт на наркотические и психотропные ЛП и т.п." },
                    { 6, "Frm1Mi", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 1-МИ – рецепт на МИ, | льготный" },
                    { 7, "Frm2Mi", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 2-МИ – рецепт на очки коррегирующие, | льготный" },
                    { 8, "Frm3Mi", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Форма 3-МИ – рецепт на контактные линзы | льготный." }
                });

            // Six rows with ids 1 to 6 and word codes. Because prescription_state_id is required
            // in erp_prescription, at least one state must exist before any prescription can be
            // stored, and this seed provides them.
            migrationBuilder.InsertData(
                table: "erp_prescription_state",
                columns: new[] { "id", "code", "date_begin", "date_end", "name" },
                columnTypes: new[] { "integer", "text", "timestamp without time zone", "timestamp without time zone", "text" },
                values: new object[,]
                {
                    { 1, "Registred", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Зарегистрирован" },
                    { 2, "Dispensed", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Отпущен" },
                    { 3, "PartiallyDispensed", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Частично отпущен" },
                    { 4, "Canceled", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Отменен" },
                    { 5, "DelayedService", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Отсроченное обслуживание" },
                    { 6, "PreOrdered", new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(2222, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Предварительный заказ" }
                });

            // Unique index on a nullable column. PostgreSQL treats nulls as distinct, so two rows
            // with a null code are both accepted, while a second row with the same non-null code
            // fails on insert.
            migrationBuilder.CreateIndex(
                name: "ix_erp_esklp_code",
                table: "erp_esklp",
                column: "code",
                unique: true);

            // PostgreSQL does not index foreign-key columns by itself, so each foreign-key column
            // gets its own ix_ index. It speeds joins and the lookups PostgreSQL makes in the
            // referencing table when a principal row is deleted or its key is updated.
            migrationBuilder.CreateIndex(
                name: "ix_erp_esklp_smnn_id",
                table: "erp_esklp",
                column: "smnn_id");

            // Index for the nullable organization_id foreign key on erp_log.
            migrationBuilder.CreateIndex(
                name: "ix_erp_log_organization_id",
                table: "erp_log",
                column: "organization_id");

            // Index for the handbook key, used when a handbook delete cascades to its nomenclature
            // rows.
            migrationBuilder.CreateIndex(
                name: "ix_erp_nomenclature_nomenclature_handbook_id",
                table: "erp_nomenclature",
                column: "nomenclature_handbook_id");

            // The next five indexes cover the remaining foreign-key columns of erp_prescription,
            // one index per column, starting with the cancel reason.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_cancel_reason_id",
                table: "erp_prescription",
                column: "cancel_reason_id");

            // Delayed service foreign key on erp_prescription.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_delayed_service_id",
                table: "erp_prescription",
                column: "delayed_service_id");

            // Form type foreign key, used by the cascade from erp_form_type.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_form_type_id",
                table: "erp_prescription",
                column: "form_type_id");

            // guid is non-nullable, so this unique index allows exactly one prescription per guid
            // with no null exception. A repeated insert of the same guid fails with a
            // unique-violation error.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_guid",
                table: "erp_prescription",
                column: "guid",
                unique: true);

            // State foreign key, used by the cascade from erp_prescription_state.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_prescription_state_id",
                table: "erp_prescription",
                column: "prescription_state_id");

            // Prescription type foreign key; the column is nullable.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_prescription_type_id",
                table: "erp_prescription",
                column: "prescription_type_id");

            // Organization foreign key, used by the cascade from organizations.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_rf_organization_id",
                table: "erp_prescription",
                column: "rf_organization_id");

            // smnn foreign key, used by the cascade from erp_smnn.
            migrationBuilder.CreateIndex(
                name: "ix_erp_prescription_smnn_id",
                table: "erp_prescription",
                column: "smnn_id");

            // The next indexes cover each foreign-key column of erp_release, starting with the
            // cancel reason.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_cancel_reason_id",
                table: "erp_release",
                column: "cancel_reason_id");

            // esklp foreign key on erp_release.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_esklp_id",
                table: "erp_release",
                column: "esklp_id");

            // Staff post foreign key, used by the cascade from frmr_medical_staff_posts.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_frmr_medical_staff_post_id",
                table: "erp_release",
                column: "frmr_medical_staff_post_id");

            // local_uid is required, so this unique index gives one release per local_uid with no
            // null exception. A second release with the same value is rejected.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_local_uid",
                table: "erp_release",
                column: "local_uid",
                unique: true);

            // Nomenclature foreign key, checked when an erp_nomenclature row is deleted.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_nomenclature_id",
                table: "erp_release",
                column: "nomenclature_id");

            // Prescription foreign key, used by the cascade that deletes a prescription's
            // releases.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_prescription_id",
                table: "erp_release",
                column: "prescription_id");

            // User foreign key, used by the cascade from users.
            migrationBuilder.CreateIndex(
                name: "ix_erp_release_user_id",
                table: "erp_release",
                column: "user_id");

            // Same rule as erp_release.local_uid: required and unique, so each erp_semd local_uid
            // can be stored only once.
            migrationBuilder.CreateIndex(
                name: "ix_erp_semd_local_uid",
                table: "erp_semd",
                column: "local_uid",
                unique: true);

            // Checked whenever a prescription is deleted, since a match makes the delete fail.
            migrationBuilder.CreateIndex(
                name: "ix_erp_semd_rf_prescription_id",
                table: "erp_semd",
                column: "rf_prescription_id");

            // Checked whenever a release is deleted, with the same blocking effect.
            migrationBuilder.CreateIndex(
                name: "ix_erp_semd_rf_release_id",
                table: "erp_semd",
                column: "rf_release_id");

            // Serves finding the signatures of one document and the cascade from erp_semd.
            migrationBuilder.CreateIndex(
                name: "ix_erp_semd_signature_semd_id",
                table: "erp_semd_signature",
                column: "semd_id");

            // Nullable and unique, so, as with ix_erp_esklp_code, duplicate non-null codes are
            // rejected but any number of null codes are allowed.
            migrationBuilder.CreateIndex(
                name: "ix_erp_smnn_code",
                table: "erp_smnn",
                column: "code",
                unique: true);

            // Serves the cascade from roles to role_claims.
            migrationBuilder.CreateIndex(
                name: "ix_role_claims_role_id",
                table: "role_claims",
                column: "role_id");

            // Unique on normalized_name. This index does not follow the ix_ naming used elsewhere.
            // normalized_name is nullable, so several roles with no normalized name are still
            // accepted.
            migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "roles",
                column: "normalized_name",
                unique: true);

            // scanner_settings.user_id has no delete action, so this index serves the check
            // PostgreSQL makes before a user delete is allowed.
            migrationBuilder.CreateIndex(
                name: "ix_scanner_settings_user_id",
                table: "scanner_settings",
                column: "user_id");

            // Serves the cascade from users to user_claims.
            migrationBuilder.CreateIndex(
                name: "ix_user_claims_user_id",
                table: "user_claims",
                column: "user_id");

            // Needed because the composite key of user_frmr_medical_staff_posts starts with
            // user_id and cannot serve lookups by post alone.
            migrationBuilder.CreateIndex(
                name: "ix_user_frmr_medical_staff_posts_frmr_medical_staff_post_id",
                table: "user_frmr_medical_staff_posts",
                column: "frmr_medical_staff_post_id");

            // user_id is not part of the user_logins key, so this index is the only fast path from
            // a user to their logins.
            migrationBuilder.CreateIndex(
                name: "ix_user_logins_user_id",
                table: "user_logins",
                column: "user_id");

            // Covers lookups by role, which the user_id-first composite key of user_roles cannot
            // serve.
            migrationBuilder.CreateIndex(
                name: "ix_user_roles_role_id",
                table: "user_roles",
                column: "role_id");

            // Not unique, so the database allows two users with the same normalized_email.
            migrationBuilder.CreateIndex(
                name: "EmailIndex",
                table: "users",
                column: "normalized_email");

            // Serves the NoAction check made when an organization is deleted.
            migrationBuilder.CreateIndex(
                name: "ix_users_organization_id",
                table: "users",
                column: "organization_id");

            // Unique on normalized_user_name, so two users whose names normalize to the same value
            // are rejected. Null values are still allowed more than once.
            migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "users",
                column: "normalized_user_name",
                unique: true);
        }

		/// <summary>
		/// Reverses Up by dropping tables only. In PostgreSQL, dropping a table also removes its
		/// indexes, constraints, comments and rows, including the seed data, so no DropIndex or
		/// DeleteData calls are needed. The order keeps every table that holds a foreign key ahead
		/// of the table it references. The second argument of each DropTable is the schema, and
		/// null means the default schema.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// erp_log and erp_region go first because no table references them.
			migrationBuilder.DropTable("erp_log", null);

			migrationBuilder.DropTable("erp_region", null);

			// erp_semd_signature refers to erp_semd, so it must go before erp_semd.
			migrationBuilder.DropTable("erp_semd_signature", null);

			// From here to user_tokens come the tables that hang off roles, users and staff posts,
			// all of which must be gone before those tables are dropped.
			migrationBuilder.DropTable("role_claims", null);

			// scanner_settings must be dropped before users because its user_id key points at
			// users.
			migrationBuilder.DropTable("scanner_settings", null);

			// user_claims goes before users.
			migrationBuilder.DropTable("user_claims", null);

			// The post link table goes before both users and frmr_medical_staff_posts.
			migrationBuilder.DropTable("user_frmr_medical_staff_posts", null);

			// user_logins goes before users.
			migrationBuilder.DropTable("user_logins", null);

			// user_roles goes before both users and roles.
			migrationBuilder.DropTable("user_roles", null);

			// user_tokens goes before users.
			migrationBuilder.DropTable("user_tokens", null);

			// erp_semd references both erp_release and erp_prescription, so it must precede them.
			migrationBuilder.DropTable("erp_semd", null);

			// roles can go once role_claims and user_roles are gone.
			migrationBuilder.DropTable("roles", null);

			// erp_release goes after erp_semd and before all six tables it references.
			migrationBuilder.DropTable("erp_release", null);

			// erp_esklp goes after erp_release and before erp_smnn.
			migrationBuilder.DropTable("erp_esklp", null);

			// erp_nomenclature goes after erp_release and before its handbook table.
			migrationBuilder.DropTable("erp_nomenclature", null);

			// nomenclature_handbooks has no remaining dependents at this point.
			migrationBuilder.DropTable("nomenclature_handbooks", null);

			// erp_prescription goes after erp_release and erp_semd and before its lookups,
			// erp_smnn and organizations.
			migrationBuilder.DropTable("erp_prescription", null);

			// erp_prescription_type had only erp_prescription as a dependent.
			migrationBuilder.DropTable("erp_prescription_type", null);

			// frmr_medical_staff_posts comes after both the link table and erp_release.
			migrationBuilder.DropTable("frmr_medical_staff_posts", null);

			// users comes after every user-owned table and erp_release, and before organizations,
			// which it references.
			migrationBuilder.DropTable("users", null);

			// The four seeded lookup tables go next, and their seed rows go with them.
			migrationBuilder.DropTable("erp_cancel_reason", null);

			// erp_delayed_service was referenced only by erp_prescription, which is already
			// dropped.
			migrationBuilder.DropTable("erp_delayed_service", null);

			// erp_form_type was referenced only by erp_prescription.
			migrationBuilder.DropTable("erp_form_type", null);

			// erp_prescription_state was referenced only by erp_prescription.
			migrationBuilder.DropTable("erp_prescription_state", null);

			// erp_smnn comes after both of its dependents, erp_esklp and erp_prescription.
			migrationBuilder.DropTable("erp_smnn", null);

			// organizations is dropped last, once erp_log, erp_prescription and users, its three
			// dependents, are gone.
			migrationBuilder.DropTable("organizations", null);

		}
	}
}
