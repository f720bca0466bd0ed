using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MinoLor.ERP.DAL;

namespace MinoLor.ERP.DAL.Migrations
{
    public partial class Initial : Migration
    {
        
    }
}
