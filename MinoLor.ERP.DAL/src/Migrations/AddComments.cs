using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace MinoLor.ERP.DAL.Migrations
{
    /// <inheritdoc />
    public partial class AddComments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // AlterTable with only a comment leaves the table structure alone and sets the
            // PostgreSQL table comment. The name must match an existing table exactly, or the
            // statement fails and the migration stops.
            migrationBuilder.AlterTable(
                name: "users",
                comment: "Пользователь");

            // Like the other table steps, this only sets descriptive text, so the order among
            // these AlterTable calls does not matter.
            migrationBuilder.AlterTable(
                name: "user_roles",
                comment: "Связь пользователя и роли");

            migrationBuilder.AlterTable(
                name: "user_frmr_medical_staff_posts",
                comment: "Организация");

            migrationBuilder.AlterTable(
                name: "scanner_settings",
                comment: "Настройки сканера");

            migrationBuilder.AlterTable(
                name: "roles",
                comment: "Роль пользователя");

            migrationBuilder.AlterTable(
                name: "organizations",
                comment: "Ораганизация");

            migrationBuilder.AlterTable(
                name: "frmr_medical_staff_posts",
                comment: "Федеральный справочник должностей");

            // The type and nullability are given the same old and new values, so on PostgreSQL
            // this step only sets the column comment. Changing type or nullable here would turn it
            // into a real schema change with table rewrites or constraint changes.
            migrationBuilder.AlterColumn<string>(
                name: "surname",
                table: "users",
                type: "text",
                nullable: true,
                comment: "Фамилия",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "snils",
                table: "users",
                type: "text",
                nullable: true,
                comment: "СНИЛС",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "patronymic",
                table: "users",
                type: "text",
                nullable: true,
                comment: "Отчество",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "organization_id",
                table: "users",
                type: "integer",
                nullable: true,
                comment: "Идентификатор организации",
                oldClrType: typeof(int),
                oldType: "integer",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "users",
                type: "text",
                nullable: true,
                comment: "Имя",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // oldNullable is left out for non-nullable columns because it defaults to false, which
            // matches nullable: false. Only the comment differs between the old and new states.
            migrationBuilder.AlterColumn<int>(
                name: "frmr_medical_staff_post_id",
                table: "user_frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                comment: "Идентификатор должности",
                oldClrType: typeof(int),
                oldType: "integer");

            migrationBuilder.AlterColumn<string>(
                name: "user_id",
                table: "user_frmr_medical_staff_posts",
                type: "text",
                nullable: false,
                comment: "Идентификатор пользователя",
                oldClrType: typeof(string),
                oldType: "text");

            // This column is nullable, unlike user_id in user_frmr_medical_staff_posts, so
            // oldNullable: true is required to keep the column nullable.
            migrationBuilder.AlterColumn<string>(
                name: "user_id",
                table: "scanner_settings",
                type: "text",
                nullable: true,
                comment: "Идентификатор пользователя",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "data",
                table: "scanner_settings",
                type: "text",
                nullable: true,
                comment: "Значение настройки",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<bool>(
                name: "active",
                table: "scanner_settings",
                type: "boolean",
                nullable: false,
                comment: "Признак активности настройки",
                oldClrType: typeof(bool),
                oldType: "boolean");

            // The identity value-generation annotation is given identically as new and old, so
            // value generation on id counts as unchanged. If the .Annotation call were dropped
            // while .OldAnnotation stayed, the step would be read as a change to how id gets its
            // values, not just a comment change.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "scanner_settings",
                type: "integer",
                nullable: false,
                comment: "Идентификатор",
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AlterColumn<string>(
                name: "ogrn",
                table: "organizations",
                type: "text",
                nullable: true,
                comment: "ОГРН",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "organizations",
                type: "text",
                nullable: true,
                comment: "Наименование организации",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "inn",
                table: "organizations",
                type: "text",
                nullable: true,
                comment: "ИНН",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "federal_oid",
                table: "organizations",
                type: "text",
                nullable: true,
                comment: "OID",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // As with scanner_settings.id, the matching new and old identity annotations keep key
            // generation on organizations.id as it was.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "organizations",
                type: "integer",
                nullable: false,
                comment: "Идентификатор",
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "frmr_medical_staff_posts",
                type: "text",
                nullable: true,
                comment: "Наименование должности",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "code",
                table: "frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                comment: "Код должности",
                oldClrType: typeof(int),
                oldType: "integer");

            // The same new and old identity annotations keep key generation on
            // frmr_medical_staff_posts.id as it was.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                comment: "Идентификатор",
                oldClrType: typeof(int),
                oldType: "integer")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            // Unlike every other column here, code_okato already had a comment, so this step
            // replaces existing text rather than adding it. oldComment records the earlier text so
            // that the model diff and Down agree about what was there before.
            migrationBuilder.AlterColumn<string>(
                name: "code_okato",
                table: "erp_region",
                type: "text",
                nullable: true,
                comment: "Код ОКАТО",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Код региона по ОКАТО");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down passes only oldComment and leaves the new comment unset, so the table comment
            // is cleared rather than restored. These tables had no comment before Up.
            migrationBuilder.AlterTable(
                name: "users",
                oldComment: "Пользователь");

            migrationBuilder.AlterTable(
                name: "user_roles",
                oldComment: "Связь пользователя и роли");

            migrationBuilder.AlterTable(
                name: "user_frmr_medical_staff_posts",
                oldComment: "Организация");

            migrationBuilder.AlterTable(
                name: "scanner_settings",
                oldComment: "Настройки сканера");

            migrationBuilder.AlterTable(
                name: "roles",
                oldComment: "Роль пользователя");

            migrationBuilder.AlterTable(
                name: "organizations",
                oldComment: "Ораганизация");

            migrationBuilder.AlterTable(
                name: "frmr_medical_staff_posts",
                oldComment: "Федеральный справочник должностей");

            // Only oldComment is given, so the column comment is removed. The type and nullability
            // stay exactly as Up left them.
            migrationBuilder.AlterColumn<string>(
                name: "surname",
                table: "users",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Фамилия");

            migrationBuilder.AlterColumn<string>(
                name: "snils",
                table: "users",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "СНИЛС");

            migrationBuilder.AlterColumn<string>(
                name: "patronymic",
                table: "users",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Отчество");

            migrationBuilder.AlterColumn<int>(
                name: "organization_id",
                table: "users",
                type: "integer",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "integer",
                oldNullable: true,
                oldComment: "Идентификатор организации");

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "users",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Имя");

            // As in Up, oldNullable is left at its default of false here, matching the
            // non-nullable column. Only the comment is removed.
            migrationBuilder.AlterColumn<int>(
                name: "frmr_medical_staff_post_id",
                table: "user_frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldComment: "Идентификатор должности");

            migrationBuilder.AlterColumn<string>(
                name: "user_id",
                table: "user_frmr_medical_staff_posts",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text",
                oldComment: "Идентификатор пользователя");

            // This column is nullable, so oldNullable: true must match Up to keep nullability
            // unchanged while the comment is removed.
            migrationBuilder.AlterColumn<string>(
                name: "user_id",
                table: "scanner_settings",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Идентификатор пользователя");

            migrationBuilder.AlterColumn<string>(
                name: "data",
                table: "scanner_settings",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Значение настройки");

            migrationBuilder.AlterColumn<bool>(
                name: "active",
                table: "scanner_settings",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldComment: "Признак активности настройки");

            // The identity annotations must be repeated in Down as in Up. Otherwise, rolling back
            // the comment would also be read as a change to value generation on id.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "scanner_settings",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldComment: "Идентификатор")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AlterColumn<string>(
                name: "ogrn",
                table: "organizations",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "ОГРН");

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "organizations",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Наименование организации");

            migrationBuilder.AlterColumn<string>(
                name: "inn",
                table: "organizations",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "ИНН");

            migrationBuilder.AlterColumn<string>(
                name: "federal_oid",
                table: "organizations",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "OID");

            // Same identity annotation pairing as in Up, so only the comment is removed from
            // organizations.id.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "organizations",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldComment: "Идентификатор")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AlterColumn<string>(
                name: "name",
                table: "frmr_medical_staff_posts",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Наименование должности");

            migrationBuilder.AlterColumn<int>(
                name: "code",
                table: "frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldComment: "Код должности");

            // Same identity annotation pairing as in Up, so only the comment is removed from
            // frmr_medical_staff_posts.id.
            migrationBuilder.AlterColumn<int>(
                name: "id",
                table: "frmr_medical_staff_posts",
                type: "integer",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer",
                oldComment: "Идентификатор")
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .OldAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            // Down restores the earlier code_okato comment instead of clearing it, because the
            // column had one before Up ran. The comment and oldComment values are the two values
            // from the Up step, swapped.
            migrationBuilder.AlterColumn<string>(
                name: "code_okato",
                table: "erp_region",
                type: "text",
                nullable: true,
                comment: "Код региона по ОКАТО",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldComment: "Код ОКАТО");
        }
    }
}
