global using System;
global using System.Collections.Generic;
global using System.Threading.Tasks;
global using ExpSplit.Dtos;
global using ExpSplit.Entities;
global using ExpSplit.Models;
global using ExpSplit.Utilities;
