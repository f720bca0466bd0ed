namespace MinoLor.ERP.DAL.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;


	public partial class Initial : Migration
    {
		/// <summary>
		/// Undoes the Initial migration by dropping every table it created. All data in these
		/// tables is lost, and the Up step must run again to rebuild the schema.
		/// </summary>
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// The null schema argument targets the model's default schema. Keep this drop order:
			// PostgreSQL refuses to drop a table while another table still holds a foreign key to
			// it.
			migrationBuilder.DropTable("erp_log", null);

			migrationBuilder.DropTable("erp_region", null);

			migrationBuilder.DropTable("erp_semd_signature", null);

			migrationBuilder.DropTable("role_claims", null);

			migrationBuilder.DropTable("scanner_settings", null);

			migrationBuilder.DropTable("user_claims", null);

			migrationBuilder.DropTable("user_frmr_medical_staff_posts", null);

			migrationBuilder.DropTable("user_logins", null);

			migrationBuilder.DropTable("user_roles", null);

			migrationBuilder.DropTable("user_tokens", null);

			migrationBuilder.DropTable("erp_semd", null);

			migrationBuilder.DropTable("roles", null);

			migrationBuilder.DropTable("erp_release", null);

			migrationBuilder.DropTable("erp_esklp", null);

			migrationBuilder.DropTable("erp_nomenclature", null);

			migrationBuilder.DropTable("erp_prescription", null);

			migrationBuilder.DropTable("frmr_medical_staff_posts", null);

			migrationBuilder.DropTable("users", null);

			migrationBuilder.DropTable("erp_cancel_reason", null);

			migrationBuilder.DropTable("erp_delayed_service", null);

			migrationBuilder.DropTable("erp_form_type", null);

			migrationBuilder.DropTable("erp_prescription_state", null);

			migrationBuilder.DropTable("erp_smnn", null);

			// Organizations goes last, after every table that could reference it.
			migrationBuilder.DropTable("organizations", null);

		}
	}
}
