using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MinoLor.ERP.DAL;

namespace MinoLor.ERP.DAL.Migrations
{
    [DbContext(typeof(ErpContext))]
    [Migration("20210714090000_Initial")]
    public partial class Initial : Migration
    {
    }
}
