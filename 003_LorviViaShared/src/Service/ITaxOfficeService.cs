namespace LorviVia.Shared.Service;
